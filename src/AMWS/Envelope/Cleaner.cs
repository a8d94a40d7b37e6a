namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Cleaner {
        
        private CleanerCleanerType cleanerTypeField;
        
        private bool cleanerTypeFieldSpecified;
        
        public CleanerCleanerType CleanerType {
            get {
                return this.cleanerTypeField;
            }
            set {
                this.cleanerTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CleanerTypeSpecified {
            get {
                return this.cleanerTypeFieldSpecified;
            }
            set {
                this.cleanerTypeFieldSpecified = value;
            }
        }
    }
}
