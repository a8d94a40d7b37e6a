namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class Product {
        
        private string sKUField;
        
        private StandardProductID standardProductIDField;
        
        private string productTaxCodeField;
        
        private ProductDescriptionData descriptionDataField;
        
        /// <remarks/>
        public string SKU {
            get {
                return this.sKUField;
            }
            set {
                this.sKUField = value;
            }
        }
        
        /// <remarks/>
        public StandardProductID StandardProductID {
            get {
                return this.standardProductIDField;
            }
            set {
                this.standardProductIDField = value;
            }
        }
        
        /// <remarks/>
        public string ProductTaxCode {
            get {
                return this.productTaxCodeField;
            }
            set {
                this.productTaxCodeField = value;
            }
        }
        
        /// <remarks/>
        public ProductDescriptionData DescriptionData {
            get {
                return this.descriptionDataField;
            }
            set {
                this.descriptionDataField = value;
            }
        }
    }
}
