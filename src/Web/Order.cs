namespace GridViewComboBoxColumn_RDDS.Web
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The 'Order' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/GridViewComboBoxColumn_RDDS.Web")]
    public sealed class Order : Entity
    {
        private EntityRef<Customer> _customer;
        private string _customerID;
        private System.Nullable<int> _employeeID;
        private System.Nullable<decimal> _freight;
        private EntityCollection<Order_Detail> _order_Details;
        private EntityRef<Order> _order1;
        private System.Nullable<System.DateTime> _orderDate;
        private int _orderID;
        private EntityRef<Order> _orders1;
        private System.Nullable<System.DateTime> _requiredDate;
        private string _shipAddress;
        private string _shipCity;
        private string _shipCountry;
        private string _shipName;
        private System.Nullable<System.DateTime> _shippedDate;
        private string _shipPostalCode;
        private string _shipRegion;
        private System.Nullable<int> _shipVia;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Order"/> class.
        /// </summary>
        public Order()
        {
        }
        
        /// <summary>
        /// Gets or sets the 'Customer' value.
        /// </summary>
        [Association("Customer_Order", "CustomerID", "CustomerID", IsForeignKey=true)]
        [XmlIgnore()]
        public Customer Customer
        {
            get
            {
                // The reference is created lazily. The setter reads the getter first, which
                // guarantees the reference exists before it is written.
                if ((this._customer == null))
                {
                    // The filter resolves the parent customer by matching CustomerID, so changing
                    // the key alone is enough to point this order at a different customer.
                    this._customer = new EntityRef<Customer>(this, "Customer", this.FilterCustomer);
                }
                return this._customer.Entity;
            }
            set
            {
                // Read through the getter so that the lazy reference is created, and the current
                // parent is known, before anything changes.
                Customer previous = this.Customer;
                if ((previous != value))
                {
                    // Validation runs before any state is touched, so a rejected value leaves both
                    // sides of the association unchanged.
                    this.ValidateProperty("Customer", value);
                    if ((previous != null))
                    {
                        // Clearing the reference before removing the order from the old parent's
                        // collection matters because that removal calls back into this setter
                        // through the detach callback. The order has to already be cleared to
                        // avoid looping back here.
                        this._customer.Entity = null;
                        previous.Orders.Remove(this);
                    }
                    if ((value != null))
                    {
                        // The foreign key is updated before the reference is set, so the key
                        // always agrees with the customer the reference holds.
                        this.CustomerID = value.CustomerID;
                    }
                    else
                    {
                        // Clearing the parent also clears the key, leaving the order with no
                        // customer.
                        this.CustomerID = null;
                    }
                    // Set before the order is added to the new parent's collection, so the attach
                    // callback finds the value already in place and the setter's equality check
                    // stops any recursion.
                    this._customer.Entity = value;
                    if ((value != null))
                    {
                        value.Orders.Add(this);
                    }
                    // Only the navigation property raises this notice; the key change has already
                    // raised its own through the CustomerID setter.
                    this.RaisePropertyChanged("Customer");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'CustomerID' value.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        [StringLength(5)]
        public string CustomerID
        {
            get
            {
                return this._customerID;
            }
            set
            {
                // This is the property the grid column binds to. Writing the same key again is
                // ignored and raises no events.
                if ((this._customerID != value))
                {
                    this.RaiseDataMemberChanging("CustomerID");
                    // The key is limited to 5 characters, the same length as the customer key it
                    // refers to.
                    this.ValidateProperty("CustomerID", value);
                    // Only the key is changed here. The Customer reference is not reset, and it
                    // resolves again through its filter on the next read.
                    this._customerID = value;
                    this.RaiseDataMemberChanged("CustomerID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'EmployeeID' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<int> EmployeeID
        {
            get
            {
                return this._employeeID;
            }
            set
            {
                if ((this._employeeID != value))
                {
                    this.RaiseDataMemberChanging("EmployeeID");
                    this.ValidateProperty("EmployeeID", value);
                    this._employeeID = value;
                    this.RaiseDataMemberChanged("EmployeeID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Freight' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<decimal> Freight
        {
            get
            {
                return this._freight;
            }
            set
            {
                if ((this._freight != value))
                {
                    this.RaiseDataMemberChanging("Freight");
                    this.ValidateProperty("Freight", value);
                    this._freight = value;
                    this.RaiseDataMemberChanged("Freight");
                }
            }
        }
        
        /// <summary>
        /// Gets the navigable 'Order_Details' value.
        /// </summary>
        [Association("Order_Order_Detail", "OrderID", "OrderID")]
        [XmlIgnore()]
        public EntityCollection<Order_Detail> Order_Details
        {
            get
            {
                // Created lazily; the filter matches details by OrderID.
                if ((this._order_Details == null))
                {
                    this._order_Details = new EntityCollection<Order_Detail>(this, "Order_Details", this.FilterOrder_Details, this.AttachOrder_Details, this.DetachOrder_Details);
                }
                return this._order_Details;
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Order1' value.
        /// </summary>
        [Association("Order_Order", "OrderID", "OrderID", IsForeignKey=true)]
        [XmlIgnore()]
        public Order Order1
        {
            get
            {
                if ((this._order1 == null))
                {
                    this._order1 = new EntityRef<Order>(this, "Order1", this.FilterOrder1);
                }
                return this._order1.Entity;
            }
            set
            {
                // Same pattern as the Customer setter, but for a one-to-one link between orders
                // that share the same OrderID.
                Order previous = this.Order1;
                if ((previous != value))
                {
                    this.ValidateProperty("Order1", value);
                    if ((previous != null))
                    {
                        // Cleared before the reverse side is cleared, so the reverse setter finds
                        // this side already empty and does not call back into this one.
                        this._order1.Entity = null;
                        previous.Orders1 = null;
                    }
                    if ((value != null))
                    {
                        // This association uses the order's own key as its foreign key, so setting
                        // a related order overwrites this order's OrderID.
                        this.OrderID = value.OrderID;
                    }
                    else
                    {
                        // With no related order the key falls back to 0, the default for an int.
                        // This changes the entity key itself.
                        this.OrderID = 0;
                    }
                    // Set before the reverse link, so the reverse setter's equality check ends the
                    // chain of calls.
                    this._order1.Entity = value;
                    if ((value != null))
                    {
                        value.Orders1 = this;
                    }
                    this.RaisePropertyChanged("Order1");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'OrderDate' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> OrderDate
        {
            get
            {
                return this._orderDate;
            }
            set
            {
                if ((this._orderDate != value))
                {
                    this.RaiseDataMemberChanging("OrderDate");
                    this.ValidateProperty("OrderDate", value);
                    this._orderDate = value;
                    this.RaiseDataMemberChanged("OrderDate");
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
                // The entity key. RoundtripOriginal sends the loaded value back with submitted
                // changes.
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
        /// Gets or sets the 'Orders1' value.
        /// </summary>
        [Association("Order_Order", "OrderID", "OrderID")]
        [XmlIgnore()]
        public Order Orders1
        {
            get
            {
                if ((this._orders1 == null))
                {
                    this._orders1 = new EntityRef<Order>(this, "Orders1", this.FilterOrders1);
                }
                return this._orders1.Entity;
            }
            set
            {
                // The reverse side of Order1. It never touches OrderID, only the two references.
                Order previous = this.Orders1;
                if ((previous != value))
                {
                    this.ValidateProperty("Orders1", value);
                    if ((previous != null))
                    {
                        this._orders1.Entity = null;
                        // Clears the old partner's link back to this order. That partner's setter
                        // then sets its own OrderID to 0.
                        previous.Order1 = null;
                    }
                    this._orders1.Entity = value;
                    if ((value != null))
                    {
                        // The partner's Order1 setter copies this order's OrderID into the
                        // partner.
                        value.Order1 = this;
                    }
                    this.RaisePropertyChanged("Orders1");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'RequiredDate' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> RequiredDate
        {
            get
            {
                return this._requiredDate;
            }
            set
            {
                if ((this._requiredDate != value))
                {
                    this.RaiseDataMemberChanging("RequiredDate");
                    this.ValidateProperty("RequiredDate", value);
                    this._requiredDate = value;
                    this.RaiseDataMemberChanged("RequiredDate");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ShipAddress' value.
        /// </summary>
        [DataMember()]
        [StringLength(60)]
        public string ShipAddress
        {
            get
            {
                return this._shipAddress;
            }
            set
            {
                if ((this._shipAddress != value))
                {
                    this.RaiseDataMemberChanging("ShipAddress");
                    this.ValidateProperty("ShipAddress", value);
                    this._shipAddress = value;
                    this.RaiseDataMemberChanged("ShipAddress");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ShipCity' value.
        /// </summary>
        [DataMember()]
        [StringLength(15)]
        public string ShipCity
        {
            get
            {
                return this._shipCity;
            }
            set
            {
                if ((this._shipCity != value))
                {
                    this.RaiseDataMemberChanging("ShipCity");
                    this.ValidateProperty("ShipCity", value);
                    this._shipCity = value;
                    this.RaiseDataMemberChanged("ShipCity");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ShipCountry' value.
        /// </summary>
        [DataMember()]
        [StringLength(15)]
        public string ShipCountry
        {
            get
            {
                return this._shipCountry;
            }
            set
            {
                if ((this._shipCountry != value))
                {
                    this.RaiseDataMemberChanging("ShipCountry");
                    this.ValidateProperty("ShipCountry", value);
                    this._shipCountry = value;
                    this.RaiseDataMemberChanged("ShipCountry");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ShipName' value.
        /// </summary>
        [DataMember()]
        [StringLength(40)]
        public string ShipName
        {
            get
            {
                return this._shipName;
            }
            set
            {
                if ((this._shipName != value))
                {
                    this.RaiseDataMemberChanging("ShipName");
                    this.ValidateProperty("ShipName", value);
                    this._shipName = value;
                    this.RaiseDataMemberChanged("ShipName");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ShippedDate' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> ShippedDate
        {
            get
            {
                return this._shippedDate;
            }
            set
            {
                if ((this._shippedDate != value))
                {
                    this.RaiseDataMemberChanging("ShippedDate");
                    this.ValidateProperty("ShippedDate", value);
                    this._shippedDate = value;
                    this.RaiseDataMemberChanged("ShippedDate");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ShipPostalCode' value.
        /// </summary>
        [DataMember()]
        [StringLength(10)]
        public string ShipPostalCode
        {
            get
            {
                return this._shipPostalCode;
            }
            set
            {
                if ((this._shipPostalCode != value))
                {
                    this.RaiseDataMemberChanging("ShipPostalCode");
                    this.ValidateProperty("ShipPostalCode", value);
                    this._shipPostalCode = value;
                    this.RaiseDataMemberChanged("ShipPostalCode");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ShipRegion' value.
        /// </summary>
        [DataMember()]
        [StringLength(15)]
        public string ShipRegion
        {
            get
            {
                return this._shipRegion;
            }
            set
            {
                if ((this._shipRegion != value))
                {
                    this.RaiseDataMemberChanging("ShipRegion");
                    this.ValidateProperty("ShipRegion", value);
                    this._shipRegion = value;
                    this.RaiseDataMemberChanged("ShipRegion");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ShipVia' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<int> ShipVia
        {
            get
            {
                return this._shipVia;
            }
            set
            {
                if ((this._shipVia != value))
                {
                    this.RaiseDataMemberChanging("ShipVia");
                    this.ValidateProperty("ShipVia", value);
                    this._shipVia = value;
                    this.RaiseDataMemberChanged("ShipVia");
                }
            }
        }
        
        /// <summary>
        /// Determines whether the specified 'Customer' is the parent of this 'Order'.
        /// </summary>
        /// <param name="entity">
        /// The object being tested for filter inclusion.
        /// </param>
        /// <returns>
        /// A value of true if 'Customer' is the parent of 'Order'; otherwise false.
        /// </returns>
        private bool FilterCustomer(Customer entity)
        {
            // Key equality only; a null CustomerID matches a customer whose key is null.
            return (entity.CustomerID == this.CustomerID);
        }
        
        /// <summary>
        /// Called when adding a child to the 'Order_Details' collection.
        /// </summary>
        /// <param name="entity">
        /// The child instance being added to the collection.
        /// </param>
        private void AttachOrder_Details(Order_Detail entity)
        {
            entity.Order = this;
        }
        
        /// <summary>
        /// Called when removing a child to the 'Order_Details' collection.
        /// </summary>
        /// <param name="entity">
        /// The child instance being removed from the collection.
        /// </param>
        private void DetachOrder_Details(Order_Detail entity)
        {
            entity.Order = null;
        }
        
        /// <summary>
        /// Determines whether the specified object should be added as a child of the 'Order_Details' collection.
        /// </summary>
        /// <param name="entity">
        /// The object being tested for filter inclusion.
        /// </param>
        /// <returns>
        /// A value of true if the object should be included in the collection; otherwise false.
        /// </returns>
        private bool FilterOrder_Details(Order_Detail entity)
        {
            // Details belong to this order whenever their OrderID matches, so changing this
            // order's OrderID changes which details it has.
            return (entity.OrderID == this.OrderID);
        }
        
        /// <summary>
        /// Determines whether the specified 'Order' is the parent of this 'Order'.
        /// </summary>
        /// <param name="entity">
        /// The object being tested for filter inclusion.
        /// </param>
        /// <returns>
        /// A value of true if 'Order' is the parent of 'Order'; otherwise false.
        /// </returns>
        private bool FilterOrder1(Order entity)
        {
            // Both self-association filters compare the same key, so a loaded order can match
            // itself.
            return (entity.OrderID == this.OrderID);
        }
        
        /// <summary>
        /// Determines whether the specified 'Order' is the parent of this 'Order'.
        /// </summary>
        /// <param name="entity">
        /// The object being tested for filter inclusion.
        /// </param>
        /// <returns>
        /// A value of true if 'Order' is the parent of 'Order'; otherwise false.
        /// </returns>
        private bool FilterOrders1(Order entity)
        {
            return (entity.OrderID == this.OrderID);
        }
        
        /// <summary>
        /// Gets the unique identity for the 'Order' entity instance.
        /// </summary>
        /// <returns>
        /// A value defining the unique identity for the instance.
        /// </returns>
        public override object GetIdentity()
        {
            // Identity is the integer key. Setting OrderID to 0 through Order1 gives the entity a
            // new identity.
            return this._orderID;
        }
    }
}
