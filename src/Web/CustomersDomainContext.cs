namespace GridViewComboBoxColumn_RDDS.Web
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.ServiceModel.Web;
    using GridViewComboBoxColumn_RDDS.Web;
    
    
    /// <summary>
    /// The domain context for the customers domain service.
    /// </summary>
    public sealed class CustomersDomainContext : DomainContext
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomersDomainContext"/> class.
        /// </summary>
        public CustomersDomainContext() : 
                this(new WebDomainClient<ICustomersDomainServiceContract>(new System.Uri("GridViewComboBoxColumn_RDDS-Web-CustomersDomainService.svc", System.UriKind.Relative)))
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomersDomainContext"/> class with the specified service Uri.
        /// </summary>
        /// <param name="serviceUri">
        /// The specified service Uri.
        /// </param>
        public CustomersDomainContext(System.Uri serviceUri) : 
                this(new WebDomainClient<ICustomersDomainServiceContract>(serviceUri))
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomersDomainContext"/> class with the specified domain client.
        /// </summary>
        /// <param name="domainClient">
        /// The specified domain client.
        /// </param>
        public CustomersDomainContext(DomainClient domainClient) : 
                base(domainClient)
        {
        }
        
        /// <summary>
        /// Gets the set of <see cref="Customer"/> entities that can be edited.
        /// </summary>
        public EntitySet<Customer> Customers
        {
            // Every entity set is resolved through the container on each access, so all callers
            // see the same set for the life of this context.
            get
            {
                return this.EntityContainer.GetEntitySet<Customer>();
            }
        }
        
        /// <summary>
        /// Gets the set of <see cref="Order_Detail"/> entities that can be edited.
        /// </summary>
        public EntitySet<Order_Detail> Order_Details
        {
            get
            {
                return this.EntityContainer.GetEntitySet<Order_Detail>();
            }
        }
        
        /// <summary>
        /// Gets the set of <see cref="Order"/> entities that can be edited.
        /// </summary>
        public EntitySet<Order> Orders
        {
            get
            {
                return this.EntityContainer.GetEntitySet<Order>();
            }
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{Customer}"/> instance to invoke the <see cref="GetCustomers"/> query.
        /// </summary>
        /// <returns>
        /// A new <see cref="EntityQuery{Customer}"/> instance to invoke the <see cref="GetCustomers"/> query.
        /// </returns>
        public EntityQuery<Customer> GetCustomersQuery()
        {
            // Validates the call before any query object is built, so a disallowed query fails
            // here instead of at load time.
            this.ValidateMethod("GetCustomersQuery", null);
            // The query takes no parameters. By the argument order of the base overload, the two
            // flags say it has no side effects and returns a collection; the data source calls it
            // by the name "GetCustomers".
            return base.CreateQuery<Customer>("GetCustomers", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{Order_Detail}"/> instance to invoke the <see cref="GetOrder_Details"/> query.
        /// </summary>
        /// <returns>
        /// A new <see cref="EntityQuery{Order_Detail}"/> instance to invoke the <see cref="GetOrder_Details"/> query.
        /// </returns>
        public EntityQuery<Order_Detail> GetOrder_DetailsQuery()
        {
            // Built the same way as the customers query. No view in this program loads this query,
            // but its entity set is still created in the container.
            this.ValidateMethod("GetOrder_DetailsQuery", null);
            return base.CreateQuery<Order_Detail>("GetOrder_Details", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{Order}"/> instance to invoke the <see cref="GetOrders"/> query.
        /// </summary>
        /// <returns>
        /// A new <see cref="EntityQuery{Order}"/> instance to invoke the <see cref="GetOrders"/> query.
        /// </returns>
        public EntityQuery<Order> GetOrdersQuery()
        {
            // Same pattern as the other queries.
            this.ValidateMethod("GetOrdersQuery", null);
            // The grid's orders source names "GetOrders" as its query, so this string has to match
            // the service operation name exactly.
            return base.CreateQuery<Order>("GetOrders", null, false, true);
        }
        
        /// <summary>
        /// Returns a new <see cref="EntityContainer"/> instance for use by the <see cref="DomainContext"/> base class.
        /// </summary>
        /// <returns>
        /// A new <see cref="EntityContainer"/> instance for use by the <see cref="DomainContext"/> base class.
        /// </returns>
        protected override EntityContainer CreateEntityContainer()
        {
            // The base class calls this once to get the container, so the container type decides
            // which entity sets exist and which operations they allow.
            return new CustomersDomainContextEntityContainer();
        }
        
        /// <summary>
        /// This interface provides the contract information about the service for the
        /// Silverlight client runtime.
        /// </summary>
        [ServiceContract()]
        public interface ICustomersDomainServiceContract
        {
            /// <summary>
            /// Asynchronously invokes the <see cref="GetCustomers"/> service operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> delegate to be invoked when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional value to be returned via the <see cref="IAsyncResult" />.
            /// State object.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> instance that can be used to manage the asynchronous request.
            /// </returns>
            [WebGet()]
            [FaultContract(typeof(DomainServiceFault), Name="DomainServiceFault", Namespace="DomainServices", Action="http://tempuri.org/CustomersDomainService/GetCustomersDomainServiceFault")]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/CustomersDomainService/GetCustomers", ReplyAction="http://tempuri.org/CustomersDomainService/GetCustomersResponse")]
            IAsyncResult BeginGetCustomers(AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Retrieves the results of an asynchronous call to <see cref="GetCustomers"/>.
            /// </summary>
            /// <param name="result">
            /// The result returned from a call to <see cref="BeginGetCustomers"/>.
            /// </param>
            /// <returns>
            /// A <see cref="QueryResult{T}"/> instance containing the results of the invocation.
            /// </returns>
            QueryResult<Customer> EndGetCustomers(IAsyncResult result);
            
            /// <summary>
            /// Asynchronously invokes the <see cref="GetOrder_Details"/> service operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> delegate to be invoked when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional value to be returned via the <see cref="IAsyncResult" />.
            /// State object.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> instance that can be used to manage the asynchronous request.
            /// </returns>
            [WebGet()]
            [FaultContract(typeof(DomainServiceFault), Name="DomainServiceFault", Namespace="DomainServices", Action="http://tempuri.org/CustomersDomainService/GetOrder_DetailsDomainServiceFault")]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/CustomersDomainService/GetOrder_Details", ReplyAction="http://tempuri.org/CustomersDomainService/GetOrder_DetailsResponse")]
            IAsyncResult BeginGetOrder_Details(AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Retrieves the results of an asynchronous call to <see cref="GetOrder_Details"/>.
            /// </summary>
            /// <param name="result">
            /// The result returned from a call to <see cref="BeginGetOrder_Details"/>.
            /// </param>
            /// <returns>
            /// A <see cref="QueryResult{T}"/> instance containing the results of the invocation.
            /// </returns>
            QueryResult<Order_Detail> EndGetOrder_Details(IAsyncResult result);
            
            /// <summary>
            /// Asynchronously invokes the <see cref="GetOrders"/> service operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> delegate to be invoked when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional value to be returned via the <see cref="IAsyncResult" />.
            /// State object.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> instance that can be used to manage the asynchronous request.
            /// </returns>
            [WebGet()]
            [FaultContract(typeof(DomainServiceFault), Name="DomainServiceFault", Namespace="DomainServices", Action="http://tempuri.org/CustomersDomainService/GetOrdersDomainServiceFault")]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/CustomersDomainService/GetOrders", ReplyAction="http://tempuri.org/CustomersDomainService/GetOrdersResponse")]
            IAsyncResult BeginGetOrders(AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Retrieves the results of an asynchronous call to <see cref="GetOrders"/>.
            /// </summary>
            /// <param name="result">
            /// The result returned from a call to <see cref="BeginGetOrders"/>.
            /// </param>
            /// <returns>
            /// A <see cref="QueryResult{T}"/> instance containing the results of the invocation.
            /// </returns>
            QueryResult<Order> EndGetOrders(IAsyncResult result);
            
            /// <summary>
            /// Asynchronously invokes the <see cref="SubmitChanges"/> service operation.
            /// </summary>
            /// <param name="changeSet">
            /// The change-set to submit to the service.
            /// </param>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> delegate to be invoked when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional value to be returned via the <see cref="IAsyncResult" />.
            /// State object.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> instance that can be used to manage the asynchronous request.
            /// </returns>
            [FaultContract(typeof(DomainServiceFault), Name="DomainServiceFault", Namespace="DomainServices", Action="http://tempuri.org/CustomersDomainService/SubmitChangesDomainServiceFault")]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/CustomersDomainService/SubmitChanges", ReplyAction="http://tempuri.org/CustomersDomainService/SubmitChangesResponse")]
            IAsyncResult BeginSubmitChanges(System.Collections.Generic.IEnumerable<ChangeSetEntry> changeSet, AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Retrieves the results of an asynchronous call to <see cref="SubmitChanges"/>.
            /// </summary>
            /// <param name="result">
            /// The result returned from a call to <see cref="BeginSubmitChanges"/>.
            /// </param>
            /// <returns>
            /// A collection containing the results of the invocation.
            /// </returns>
            System.Collections.Generic.IEnumerable<ChangeSetEntry> EndSubmitChanges(IAsyncResult result);
        }
        
        /// <summary>
        /// The entity container holding the entity sets of this domain context.
        /// </summary>
        internal sealed class CustomersDomainContextEntityContainer : EntityContainer
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="CustomersDomainContextEntityContainer"/> class.
            /// </summary>
            public CustomersDomainContextEntityContainer()
            {
                // Each set allows add, edit and remove, so changes to customers can be submitted.
                // Because the customer key is not editable after its first value, an "edit" here
                // never changes the key.
                base.CreateEntitySet<Customer>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // Orders must be editable, because the grid writes the picked customer key
                // straight into the order's CustomerID.
                base.CreateEntitySet<Order>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                // Order details get the same rights, so that order-to-detail associations can
                // attach and detach entities in this container.
                base.CreateEntitySet<Order_Detail>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
            }
        }
    }
}
