namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class OrderReport {
        
        private string amazonOrderIDField;
        
        private System.DateTime orderDateField;
        
        private OrderReportBillingData billingDataField;
        
        private OrderReportFulfillmentData fulfillmentDataField;
        
        private OrderReportItem[] itemField;
        
        /// <remarks/>
        public string AmazonOrderID {
            get {
                return this.amazonOrderIDField;
            }
            set {
                this.amazonOrderIDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime OrderDate {
            get {
                return this.orderDateField;
            }
            set {
                this.orderDateField = value;
            }
        }
        
        /// <remarks/>
        public OrderReportBillingData BillingData {
            get {
                return this.billingDataField;
            }
            set {
                this.billingDataField = value;
            }
        }
        
        /// <remarks/>
        public OrderReportFulfillmentData FulfillmentData {
            get {
                return this.fulfillmentDataField;
            }
            set {
                this.fulfillmentDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Item")]
        public OrderReportItem[] Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
