// Stand-in for the WCF RIA Services client library: the domain context, its client and its queries.
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;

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

        // Fills the context's entity sets with what the query brings back, and gives back the
        // loaded entities as the context holds them.
        public IEnumerable<TEntity> Load<TEntity>(EntityQuery<TEntity> query) where TEntity : Entity
        {
            // In this stub Load blocks until the service answers and returns the entities. In WCF
            // RIA Services, Load returns a LoadOperation at once and the entities arrive
            // asynchronously.
            return EntityContainer.LoadEntities(domainClient.Query(query)).Cast<TEntity>().ToList();
        }

        protected EntityQuery<TEntity> CreateQuery<TEntity>(string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable) where TEntity : Entity
        {
            return new EntityQuery<TEntity>(queryName, parameters, hasSideEffects, isComposable);
        }
    }

    public abstract class DomainClient
    {
        public abstract IEnumerable<TEntity> Query<TEntity>(EntityQuery<TEntity> query) where TEntity : Entity;
    }

    public sealed class WebDomainClient<TContract> : DomainClient where TContract : class
    {
        private readonly Uri serviceUri;

        public WebDomainClient(Uri serviceUri)
        {
            this.serviceUri = serviceUri;
        }

        // A relative service address resolves against the address of the web site that hosts the
        // client, taken from the setting WEB_SITE_URL; the query is fetched by its name below it.
        public override IEnumerable<TEntity> Query<TEntity>(EntityQuery<TEntity> query)
        {
            Uri address = serviceUri;
            if (!address.IsAbsoluteUri)
            {
                string site = Environment.GetEnvironmentVariable("WEB_SITE_URL");
                if (string.IsNullOrEmpty(site))
                {
                    throw new InvalidOperationException("Query '" + query.QueryName + "' failed: WEB_SITE_URL, the address of the web site, is not set.");
                }
                address = new Uri(new Uri(site), address);
            }
            // This stub never sends the query's Parameters. It appends only the query name to the
            // service address, fetches that with a plain HTTP GET and reads the answer as
            // data-contract XML. WEB_SITE_URL is a setting of this stub alone.
            address = new Uri(address + "/" + query.QueryName);
            try
            {
                using (WebClient client = new WebClient())
                using (XmlReader reader = XmlReader.Create(new MemoryStream(client.DownloadData(address))))
                {
                    return (List<TEntity>)new DataContractSerializer(typeof(List<TEntity>)).ReadObject(reader, false);
                }
            }
            catch (WebException e)
            {
                throw new InvalidOperationException("Query '" + query.QueryName + "' at " + address + " failed: " + e.Message, e);
            }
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
