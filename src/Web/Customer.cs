namespace GridViewComboBoxColumn_RDDS.Web
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The 'Customer' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/GridViewComboBoxColumn_RDDS.Web")]
    public sealed class Customer : Entity
    {
        private string _address;
        private string _city;
        private string _companyName;
        private string _contactName;
        private string _contactTitle;
        private string _country;
        private string _customerID;
        private string _fax;
        private EntityCollection<Order> _orders;
        private string _phone;
        private string _postalCode;
        private string _region;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Customer"/> class.
        /// </summary>
        public Customer()
        {
        }
        
        /// <summary>
        /// Gets or sets the 'Address' value.
        /// </summary>
        [DataMember()]
        [StringLength(60)]
        public string Address
        {
            get
            {
                return this._address;
            }
            set
            {
                // The setter does nothing when the value is unchanged, so a repeat assignment
                // raises no change events and does not mark the entity as modified.
                if ((this._address != value))
                {
                    // Change tracking is told before validation and assignment, so it can record
                    // the original value before the field is overwritten.
                    this.RaiseDataMemberChanging("Address");
                    // Validation runs before the field is written. A value longer than 60
                    // characters throws here and leaves the old value in place.
                    this.ValidateProperty("Address", value);
                    this._address = value;
                    this.RaiseDataMemberChanged("Address");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'City' value.
        /// </summary>
        [DataMember()]
        [StringLength(15)]
        public string City
        {
            get
            {
                return this._city;
            }
            set
            {
                if ((this._city != value))
                {
                    this.RaiseDataMemberChanging("City");
                    // Limited to 15 characters by the attribute above; a longer value is rejected
                    // before assignment.
                    this.ValidateProperty("City", value);
                    this._city = value;
                    this.RaiseDataMemberChanged("City");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'CompanyName' value.
        /// </summary>
        [DataMember()]
        [Required()]
        [StringLength(40)]
        public string CompanyName
        {
            get
            {
                return this._companyName;
            }
            set
            {
                if ((this._companyName != value))
                {
                    this.RaiseDataMemberChanging("CompanyName");
                    // This property is required and limited to 40 characters, so null, empty or
                    // longer values fail validation here. It is the text the grid's drop-down
                    // shows for each customer.
                    this.ValidateProperty("CompanyName", value);
                    this._companyName = value;
                    this.RaiseDataMemberChanged("CompanyName");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ContactName' value.
        /// </summary>
        [DataMember()]
        [StringLength(30)]
        public string ContactName
        {
            get
            {
                return this._contactName;
            }
            set
            {
                if ((this._contactName != value))
                {
                    this.RaiseDataMemberChanging("ContactName");
                    // Limited to 30 characters.
                    this.ValidateProperty("ContactName", value);
                    this._contactName = value;
                    this.RaiseDataMemberChanged("ContactName");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ContactTitle' value.
        /// </summary>
        [DataMember()]
        [StringLength(30)]
        public string ContactTitle
        {
            get
            {
                return this._contactTitle;
            }
            set
            {
                if ((this._contactTitle != value))
                {
                    this.RaiseDataMemberChanging("ContactTitle");
                    // Limited to 30 characters.
                    this.ValidateProperty("ContactTitle", value);
                    this._contactTitle = value;
                    this.RaiseDataMemberChanged("ContactTitle");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Country' value.
        /// </summary>
        [DataMember()]
        [StringLength(15)]
        public string Country
        {
            get
            {
                return this._country;
            }
            set
            {
                if ((this._country != value))
                {
                    this.RaiseDataMemberChanging("Country");
                    // Limited to 15 characters.
                    this.ValidateProperty("Country", value);
                    this._country = value;
                    this.RaiseDataMemberChanged("Country");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'CustomerID' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [Required()]
        [StringLength(5)]
        public string CustomerID
        {
            get
            {
                return this._customerID;
            }
            set
            {
                // This is the entity key. It may be set once, when the entity is first created or
                // loaded, and later changes are refused by validation because the property is not
                // editable.
                if ((this._customerID != value))
                {
                    // Unlike the other setters, there is no data-member changing or changed pair
                    // here, only a plain property change. The key is not tracked as an edited
                    // value.
                    this.ValidateProperty("CustomerID", value);
                    this._customerID = value;
                    this.RaisePropertyChanged("CustomerID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Fax' value.
        /// </summary>
        [DataMember()]
        [StringLength(24)]
        public string Fax
        {
            get
            {
                return this._fax;
            }
            set
            {
                if ((this._fax != value))
                {
                    this.RaiseDataMemberChanging("Fax");
                    // Limited to 24 characters.
                    this.ValidateProperty("Fax", value);
                    this._fax = value;
                    this.RaiseDataMemberChanged("Fax");
                }
            }
        }
        
        /// <summary>
        /// Gets the navigable 'Orders' value.
        /// </summary>
        [Association("Customer_Order", "CustomerID", "CustomerID")]
        [XmlIgnore()]
        public EntityCollection<Order> Orders
        {
            get
            {
                // The orders collection is created lazily on first read, and later reads reuse the
                // same instance.
                if ((this._orders == null))
                {
                    // The filter decides which orders in the container belong to this customer.
                    // The attach and detach callbacks keep each order's Customer reference in step
                    // when the collection changes.
                    this._orders = new EntityCollection<Order>(this, "Orders", this.FilterOrders, this.AttachOrders, this.DetachOrders);
                }
                return this._orders;
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Phone' value.
        /// </summary>
        [DataMember()]
        [StringLength(24)]
        public string Phone
        {
            get
            {
                return this._phone;
            }
            set
            {
                if ((this._phone != value))
                {
                    this.RaiseDataMemberChanging("Phone");
                    // Limited to 24 characters.
                    this.ValidateProperty("Phone", value);
                    this._phone = value;
                    this.RaiseDataMemberChanged("Phone");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'PostalCode' value.
        /// </summary>
        [DataMember()]
        [StringLength(10)]
        public string PostalCode
        {
            get
            {
                return this._postalCode;
            }
            set
            {
                if ((this._postalCode != value))
                {
                    this.RaiseDataMemberChanging("PostalCode");
                    // Limited to 10 characters.
                    this.ValidateProperty("PostalCode", value);
                    this._postalCode = value;
                    this.RaiseDataMemberChanged("PostalCode");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Region' value.
        /// </summary>
        [DataMember()]
        [StringLength(15)]
        public string Region
        {
            get
            {
                return this._region;
            }
            set
            {
                if ((this._region != value))
                {
                    this.RaiseDataMemberChanging("Region");
                    // Limited to 15 characters.
                    this.ValidateProperty("Region", value);
                    this._region = value;
                    this.RaiseDataMemberChanged("Region");
                }
            }
        }
        
        /// <summary>
        /// Called when adding a child to the 'Orders' collection.
        /// </summary>
        /// <param name="entity">
        /// The child instance being added to the collection.
        /// </param>
        private void AttachOrders(Order entity)
        {
            // Adding an order here sets its Customer, and that setter also copies this customer's
            // key into the order's CustomerID.
            entity.Customer = this;
        }
        
        /// <summary>
        /// Called when removing a child to the 'Orders' collection.
        /// </summary>
        /// <param name="entity">
        /// The child instance being removed from the collection.
        /// </param>
        private void DetachOrders(Order entity)
        {
            // Removing an order clears its Customer, which also sets its CustomerID to null.
            entity.Customer = null;
        }
        
        /// <summary>
        /// Determines whether the specified object should be added as a child of the 'Orders' collection.
        /// </summary>
        /// <param name="entity">
        /// The object being tested for filter inclusion.
        /// </param>
        /// <returns>
        /// A value of true if the object should be included in the collection; otherwise false.
        /// </returns>
        private bool FilterOrders(Order entity)
        {
            // Membership is by key equality only. An order whose CustomerID is changed, as the
            // grid does, stops matching this customer and starts matching the customer that now
            // has that key.
            return (entity.CustomerID == this.CustomerID);
        }
        
        /// <summary>
        /// Gets the unique identity for the 'Customer' entity instance.
        /// </summary>
        /// <returns>
        /// A value defining the unique identity for the instance.
        /// </returns>
        public override object GetIdentity()
        {
            // Identity is the key field itself, so two customers with the same key count as the
            // same entity in the container.
            return this._customerID;
        }
    }
}
