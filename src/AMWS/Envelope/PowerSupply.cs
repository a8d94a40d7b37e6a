namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class PowerSupply {
        
        private PowerSupplyForUseWith forUseWithField;
        
        private bool forUseWithFieldSpecified;
        
        private PowerSupplyCameraPowerSupplyType cameraPowerSupplyTypeField;
        
        private bool cameraPowerSupplyTypeFieldSpecified;
        
        private PowerSupplyBatteryChemicalType batteryChemicalTypeField;
        
        private bool batteryChemicalTypeFieldSpecified;
        
        private PowerSupplyPowerSupplyAccessories powerSupplyAccessoriesField;
        
        private bool powerSupplyAccessoriesFieldSpecified;
        
        /// <remarks/>
        public PowerSupplyForUseWith ForUseWith {
            get {
                return this.forUseWithField;
            }
            set {
                this.forUseWithField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForUseWithSpecified {
            get {
                return this.forUseWithFieldSpecified;
            }
            set {
                this.forUseWithFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PowerSupplyCameraPowerSupplyType CameraPowerSupplyType {
            get {
                return this.cameraPowerSupplyTypeField;
            }
            set {
                this.cameraPowerSupplyTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CameraPowerSupplyTypeSpecified {
            get {
                return this.cameraPowerSupplyTypeFieldSpecified;
            }
            set {
                this.cameraPowerSupplyTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PowerSupplyBatteryChemicalType BatteryChemicalType {
            get {
                return this.batteryChemicalTypeField;
            }
            set {
                this.batteryChemicalTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BatteryChemicalTypeSpecified {
            get {
                return this.batteryChemicalTypeFieldSpecified;
            }
            set {
                this.batteryChemicalTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PowerSupplyPowerSupplyAccessories PowerSupplyAccessories {
            get {
                return this.powerSupplyAccessoriesField;
            }
            set {
                this.powerSupplyAccessoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PowerSupplyAccessoriesSpecified {
            get {
                return this.powerSupplyAccessoriesFieldSpecified;
            }
            set {
                this.powerSupplyAccessoriesFieldSpecified = value;
            }
        }
    }
}
