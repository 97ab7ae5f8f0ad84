namespace GridViewComboBoxColumn_RDDS.Web
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The 'Order_Detail' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/GridViewComboBoxColumn_RDDS.Web")]
    public sealed class Order_Detail : Entity
    {
        private EntityRef<Order> _order;
        private int _orderID;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Order_Detail"/> class.
        /// </summary>
        public Order_Detail()
        {
        }
        
        /// <summary>
        /// Gets or sets the 'Order' value.
        /// </summary>
        [Association("Order_Order_Detail", "OrderID", "OrderID", IsForeignKey=true)]
        [XmlIgnore()]
        public Order Order
        {
            get
            {
                if ((this._order == null))
                {
                    this._order = new EntityRef<Order>(this, "Order", this.FilterOrder);
                }
                return this._order.Entity;
            }
            set
            {
                Order previous = this.Order;
                if ((previous != value))
                {
                    this.ValidateProperty("Order", value);
                    if ((previous != null))
                    {
                        this._order.Entity = null;
                        previous.Order_Details.Remove(this);
                    }
                    if ((value != null))
                    {
                        this.OrderID = value.OrderID;
                    }
                    else
                    {
                        this.OrderID = 0;
                    }
                    this._order.Entity = value;
                    if ((value != null))
                    {
                        value.Order_Details.Add(this);
                    }
                    this.RaisePropertyChanged("Order");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'OrderID' value.
        /// </summary>
        [DataMember()]
        [Key()]
        [RoundtripOriginal()]
        public int OrderID
        {
            get
            {
                return this._orderID;
            }
            set
            {
                if ((this._orderID != value))
                {
                    this.RaiseDataMemberChanging("OrderID");
                    this.ValidateProperty("OrderID", value);
                    this._orderID = value;
                    this.RaiseDataMemberChanged("OrderID");
                }
            }
        }
        
        /// <summary>
        /// Determines whether the specified 'Order' is the parent of this 'Order_Detail'.
        /// </summary>
        /// <param name="entity">
        /// The object being tested for filter inclusion.
        /// </param>
        /// <returns>
        /// A value of true if 'Order' is the parent of 'Order_Detail'; otherwise false.
        /// </returns>
        private bool FilterOrder(Order entity)
        {
            return (entity.OrderID == this.OrderID);
        }
        
        /// <summary>
        /// Gets the unique identity for the 'Order_Detail' entity instance.
        /// </summary>
        /// <returns>
        /// A value defining the unique identity for the instance.
        /// </returns>
        public override object GetIdentity()
        {
            return this._orderID;
        }
    }
}
