namespace AMWS.Envelope {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Microscope {
        
        private MicroscopeMicroscopeType microscopeTypeField;
        
        private bool microscopeTypeFieldSpecified;
        
        private MicroscopeFeatures[] featuresField;

        public MicroscopeMicroscopeType MicroscopeType {
            get {
                return this.microscopeTypeField;
            }
            set {
                this.microscopeTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MicroscopeTypeSpecified {
            get {
                return this.microscopeTypeFieldSpecified;
            }
            set {
                this.microscopeTypeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Features")]
        public MicroscopeFeatures[] Features {
            get {
                return this.featuresField;
            }
            set {
                this.featuresField = value;
            }
        }
    }
}
