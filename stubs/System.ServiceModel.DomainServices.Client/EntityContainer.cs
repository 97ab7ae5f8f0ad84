// Stand-in for the WCF RIA Services client library: the container of a domain context's entity sets.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.ServiceModel.DomainServices.Client
{
    [Flags]
    public enum EntitySetOperations
    {
        None = 0,
        Add = 1,
        Edit = 2,
        Remove = 4
    }

    public abstract class EntityContainer
    {
        private readonly Dictionary<Type, EntitySet> entitySets = new Dictionary<Type, EntitySet>();

        protected void CreateEntitySet<TEntity>(EntitySetOperations supportedOperations) where TEntity : Entity
        {
            entitySets.Add(typeof(TEntity), new EntitySet<TEntity>(this));
        }

        public EntitySet<TEntity> GetEntitySet<TEntity>() where TEntity : Entity
        {
            return (EntitySet<TEntity>)entitySets[typeof(TEntity)];
        }

        // Puts the entities into their sets as unmodified, and gives back for each the entity the
        // container holds: one already held under the same identity is kept and not added twice.
        public IEnumerable<Entity> LoadEntities(IEnumerable<Entity> entities)
        {
            List<Entity> held = new List<Entity>();
            foreach (Entity entity in entities)
            {
                EntitySet entitySet = entitySets[entity.GetType()];
                Entity existing = entitySet.Entities.FirstOrDefault(e => Equals(e.GetIdentity(), entity.GetIdentity()));
                if (existing == null)
                {
                    entitySet.Entities.Add(entity);
                    entity.Attach(entitySet);
                    existing = entity;
                }
                held.Add(existing);
            }
            return held;
        }
    }

    public abstract class EntitySet
    {
        internal readonly List<Entity> Entities = new List<Entity>();

        internal EntitySet(EntityContainer entityContainer)
        {
            EntityContainer = entityContainer;
        }

        public EntityContainer EntityContainer { get; private set; }
    }

    public sealed class EntitySet<TEntity> : EntitySet, IEnumerable<TEntity> where TEntity : Entity
    {
        internal EntitySet(EntityContainer entityContainer) : base(entityContainer)
        {
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            return Entities.Cast<TEntity>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
