// Stand-in for the WCF RIA Services client library: the domain context, its client and its queries.
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace System.ServiceModel.DomainServices.Client
{
    public abstract class DomainContext
    {
        private readonly DomainClient domainClient;
        private EntityContainer entityContainer;

        protected DomainContext(DomainClient domainClient)
        {
            this.domainClient = domainClient;
        }

        public EntityContainer EntityContainer
        {
            get { return entityContainer ?? (entityContainer = CreateEntityContainer()); }
        }

        protected abstract EntityContainer CreateEntityContainer();

        // Checks each parameter of the named method against its validation attributes.
        protected void ValidateMethod(string methodName, IDictionary<string, object> parameters)
        {
            foreach (ParameterInfo parameter in GetType().GetMethod(methodName).GetParameters())
            {
                ValidationContext context = new ValidationContext(this, null, null) { MemberName = parameter.Name };
                Validator.ValidateValue(parameters[parameter.Name], context, parameter.GetCustomAttributes<ValidationAttribute>());
            }
        }

        protected EntityQuery<TEntity> CreateQuery<TEntity>(string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable) where TEntity : Entity
        {
            return new EntityQuery<TEntity>(queryName, parameters, hasSideEffects, isComposable);
        }
    }

    public abstract class DomainClient
    {
    }

    public sealed class WebDomainClient<TContract> : DomainClient where TContract : class
    {
        private readonly Uri serviceUri;

        public WebDomainClient(Uri serviceUri)
        {
            this.serviceUri = serviceUri;
        }
    }

    public sealed class EntityQuery<TEntity> where TEntity : Entity
    {
        internal EntityQuery(string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable)
        {
            QueryName = queryName;
            Parameters = parameters;
            HasSideEffects = hasSideEffects;
            IsComposable = isComposable;
        }

        public string QueryName { get; private set; }

        public IDictionary<string, object> Parameters { get; private set; }

        public bool HasSideEffects { get; private set; }

        public bool IsComposable { get; private set; }
    }
}
