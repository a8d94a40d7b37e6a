namespace AMWS.Envelope {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Flash {
        
        private FlashFlashType flashTypeField;
        
        private bool flashTypeFieldSpecified;
        
        private FlashSlaveFlashes slaveFlashesField;
        
        private bool slaveFlashesFieldSpecified;
        
        private FlashDedication dedicationField;
        
        private bool dedicationFieldSpecified;

        public FlashFlashType FlashType {
            get {
                return this.flashTypeField;
            }
            set {
                this.flashTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlashTypeSpecified {
            get {
                return this.flashTypeFieldSpecified;
            }
            set {
                this.flashTypeFieldSpecified = value;
            }
        }

        public FlashSlaveFlashes SlaveFlashes {
            get {
                return this.slaveFlashesField;
            }
            set {
                this.slaveFlashesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SlaveFlashesSpecified {
            get {
                return this.slaveFlashesFieldSpecified;
            }
            set {
                this.slaveFlashesFieldSpecified = value;
            }
        }

        public FlashDedication Dedication {
            get {
                return this.dedicationField;
            }
            set {
                this.dedicationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DedicationSpecified {
            get {
                return this.dedicationFieldSpecified;
            }
            set {
                this.dedicationFieldSpecified = value;
            }
        }
    }
}
