namespace AMWS.Envelope {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class LensAccessory {
        
        private LensAccessoryForUseWith forUseWithField;
        
        private bool forUseWithFieldSpecified;
        
        private LensAccessoryAccessoryType accessoryTypeField;
        
        private bool accessoryTypeFieldSpecified;

        public LensAccessoryForUseWith ForUseWith {
            get {
                return this.forUseWithField;
            }
            set {
                this.forUseWithField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForUseWithSpecified {
            get {
                return this.forUseWithFieldSpecified;
            }
            set {
                this.forUseWithFieldSpecified = value;
            }
        }

        public LensAccessoryAccessoryType AccessoryType {
            get {
                return this.accessoryTypeField;
            }
            set {
                this.accessoryTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccessoryTypeSpecified {
            get {
                return this.accessoryTypeFieldSpecified;
            }
            set {
                this.accessoryTypeFieldSpecified = value;
            }
        }
    }
}
