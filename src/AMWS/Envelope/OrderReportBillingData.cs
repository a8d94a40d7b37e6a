namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class OrderReportBillingData {
        
        private string buyerEmailAddressField;
        
        private string buyerNameField;
        
        private string buyerPhoneNumberField;
        
        private AddressType addressField;
        
        /// <remarks/>
        public string BuyerEmailAddress {
            get {
                return this.buyerEmailAddressField;
            }
            set {
                this.buyerEmailAddressField = value;
            }
        }
        
        /// <remarks/>
        public string BuyerName {
            get {
                return this.buyerNameField;
            }
            set {
                this.buyerNameField = value;
            }
        }
        
        /// <remarks/>
        public string BuyerPhoneNumber {
            get {
                return this.buyerPhoneNumberField;
            }
            set {
                this.buyerPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public AddressType Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
    }
}
