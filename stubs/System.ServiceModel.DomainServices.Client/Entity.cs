// Stand-in for the WCF RIA Services client library: the entity base class, written from what src/Web calls.
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Runtime.Serialization;

namespace System.ServiceModel.DomainServices.Client
{
    /// <summary>
    /// This stub's EntityState has only three states. The WCF RIA Services enum also has New and
    /// Deleted.
    /// </summary>
    public enum EntityState
    {
        Detached,
        Unmodified,
        Modified
    }

    [DataContract]
    public abstract class Entity : INotifyPropertyChanged
    {
        private Dictionary<string, object> originalValues;
        private bool deserializing;

        public event PropertyChangedEventHandler PropertyChanged;

        public EntityState EntityState { get; private set; }

        public EntitySet EntitySet { get; private set; }

        public abstract object GetIdentity();

        public object GetOriginalValue(string propertyName)
        {
            object value;
            return originalValues != null && originalValues.TryGetValue(propertyName, out value) ? value : null;
        }

        // The entities of TEntity in the container that holds this entity; none while it is in none.
        internal IEnumerable<TEntity> EntitiesInContainer<TEntity>() where TEntity : Entity
        {
            return EntitySet == null ? new TEntity[0] : (IEnumerable<TEntity>)EntitySet.EntityContainer.GetEntitySet<TEntity>();
        }

        internal void Attach(EntitySet entitySet)
        {
            EntitySet = entitySet;
            EntityState = EntityState.Unmodified;
        }

        // Changes are tracked once the entity is held by a container, and not while it is read.
        protected void RaiseDataMemberChanging(string propertyName)
        {
            if (deserializing || EntityState == EntityState.Detached)
            {
                return;
            }
            if (originalValues == null)
            {
                originalValues = new Dictionary<string, object>();
            }
            if (!originalValues.ContainsKey(propertyName))
            {
                originalValues[propertyName] = GetType().GetProperty(propertyName).GetValue(this);
            }
            EntityState = EntityState.Modified;
        }

        protected void RaiseDataMemberChanged(string propertyName)
        {
            RaisePropertyChanged(propertyName);
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void ValidateProperty(string propertyName, object value)
        {
            if (deserializing)
            {
                return;
            }
            PropertyInfo property = GetType().GetProperty(propertyName);
            EditableAttribute editable = property.GetCustomAttribute<EditableAttribute>();
            if (editable != null && !editable.AllowEdit)
            {
                object current = property.GetValue(this);
                object initial = property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null;
                if (!editable.AllowInitialValue || !Equals(current, initial))
                {
                    throw new ValidationException("The " + propertyName + " field cannot be changed.");
                }
            }
            Validator.ValidateProperty(value, new ValidationContext(this, null, null) { MemberName = propertyName });
        }

        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            deserializing = true;
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            deserializing = false;
        }
    }
}
