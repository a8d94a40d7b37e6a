namespace AMWS.Envelope {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Lighting {
        
        private LightingForUseWith forUseWithField;
        
        private bool forUseWithFieldSpecified;
        
        private LightingLightingType lightingTypeField;
        
        private bool lightingTypeFieldSpecified;
        
        private LightingPowerType powerTypeField;
        
        private bool powerTypeFieldSpecified;
        
        private PowerDimension powerField;
        
        private LightingLightingSourceType lightingSourceTypeField;
        
        private bool lightingSourceTypeFieldSpecified;
        
        private LightingSpecialtyUse specialtyUseField;
        
        private bool specialtyUseFieldSpecified;

        public LightingForUseWith ForUseWith {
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

        public LightingLightingType LightingType {
            get {
                return this.lightingTypeField;
            }
            set {
                this.lightingTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LightingTypeSpecified {
            get {
                return this.lightingTypeFieldSpecified;
            }
            set {
                this.lightingTypeFieldSpecified = value;
            }
        }

        public LightingPowerType PowerType {
            get {
                return this.powerTypeField;
            }
            set {
                this.powerTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PowerTypeSpecified {
            get {
                return this.powerTypeFieldSpecified;
            }
            set {
                this.powerTypeFieldSpecified = value;
            }
        }

        public PowerDimension Power {
            get {
                return this.powerField;
            }
            set {
                this.powerField = value;
            }
        }

        public LightingLightingSourceType LightingSourceType {
            get {
                return this.lightingSourceTypeField;
            }
            set {
                this.lightingSourceTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LightingSourceTypeSpecified {
            get {
                return this.lightingSourceTypeFieldSpecified;
            }
            set {
                this.lightingSourceTypeFieldSpecified = value;
            }
        }

        public LightingSpecialtyUse SpecialtyUse {
            get {
                return this.specialtyUseField;
            }
            set {
                this.specialtyUseField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialtyUseSpecified {
            get {
                return this.specialtyUseFieldSpecified;
            }
            set {
                this.specialtyUseFieldSpecified = value;
            }
        }
    }
}
