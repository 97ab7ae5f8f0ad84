// Stand-in for the WCF RIA Services client library: the types that src/Web names only in its
// service contract and attributes, and the base of the Silverlight client's WebContext.
using System.Runtime.Serialization;
using System.ServiceModel.DomainServices.Client;

namespace System.ServiceModel.DomainServices
{
    [DataContract(Namespace = "DomainServices")]
    public class DomainServiceFault
    {
    }
}

namespace System.ServiceModel.DomainServices.Client
{
    public sealed class QueryResult<T>
    {
    }

    public sealed class ChangeSetEntry
    {
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class)]
    public sealed class RoundtripOriginalAttribute : Attribute
    {
    }
}

namespace System.ServiceModel.DomainServices.Client.ApplicationServices
{
    public abstract class WebContextBase
    {
        protected WebContextBase()
        {
            Current = this;
        }

        public static WebContextBase Current { get; private set; }
    }
}
