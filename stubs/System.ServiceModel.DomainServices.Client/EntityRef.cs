// Stand-in for the WCF RIA Services client library: the single-entity side of an association.
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace System.ServiceModel.DomainServices.Client
{
    public sealed class EntityRef<TEntity> where TEntity : Entity
    {
        private readonly Entity parent;
        private readonly Func<TEntity, bool> filter;
        private readonly PropertyInfo thisKey;
        private bool hasEntity;
        private TEntity entity;
        private object thisKeyWhenSet;

        public EntityRef(Entity parent, string memberName, Func<TEntity, bool> entityPredicate)
        {
            this.parent = parent;
            filter = entityPredicate;
            AssociationAttribute association = parent.GetType().GetProperty(memberName).GetCustomAttribute<AssociationAttribute>();
            thisKey = parent.GetType().GetProperty(association.ThisKey);
        }

        // A value set explicitly, null included, stands until the parent's key for this
        // association changes; then the entity is found again in the parent's container.
        public TEntity Entity
        {
            get
            {
                if (hasEntity && Equals(thisKey.GetValue(parent), thisKeyWhenSet))
                {
                    return entity;
                }
                hasEntity = false;
                return parent.EntitiesInContainer<TEntity>().FirstOrDefault(filter);
            }
            set
            {
                entity = value;
                thisKeyWhenSet = thisKey.GetValue(parent);
                hasEntity = true;
            }
        }
    }
}
