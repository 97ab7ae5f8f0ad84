// Stand-in for the WCF RIA Services client library: the many side of an association.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.ServiceModel.DomainServices.Client
{
    public sealed class EntityCollection<TEntity> : IEnumerable<TEntity> where TEntity : Entity
    {
        private readonly Entity parent;
        private readonly Func<TEntity, bool> filter;
        private readonly Action<TEntity> attach;
        private readonly Action<TEntity> detach;
        private readonly List<TEntity> added = new List<TEntity>();

        public EntityCollection(Entity parent, string memberName, Func<TEntity, bool> entityPredicate, Action<TEntity> attachAction, Action<TEntity> detachAction)
        {
            this.parent = parent;
            filter = entityPredicate;
            attach = attachAction;
            detach = detachAction;
        }

        public void Add(TEntity entity)
        {
            if (!added.Contains(entity))
            {
                added.Add(entity);
                attach(entity);
            }
        }

        public void Remove(TEntity entity)
        {
            added.Remove(entity);
            detach(entity);
        }

        // The entities of the parent's container that pass the filter, and those added here that
        // still pass it.
        public IEnumerator<TEntity> GetEnumerator()
        {
            return parent.EntitiesInContainer<TEntity>().Union(added).Where(filter).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
