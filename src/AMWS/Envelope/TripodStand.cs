namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class TripodStand {
        
        private TripodStandForUseWith forUseWithField;
        
        private bool forUseWithFieldSpecified;
        
        private TripodStandStandType standTypeField;
        
        private bool standTypeFieldSpecified;
        
        private TripodStandSpecificUses specificUsesField;
        
        private bool specificUsesFieldSpecified;
        
        private TripodStandMaterial materialField;
        
        private bool materialFieldSpecified;
        
        private TripodStandHeadType headTypeField;
        
        private bool headTypeFieldSpecified;
        
        private TripodStandPackageType packageTypeField;
        
        private bool packageTypeFieldSpecified;
        
        /// <remarks/>
        public TripodStandForUseWith ForUseWith {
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
        public TripodStandStandType StandType {
            get {
                return this.standTypeField;
            }
            set {
                this.standTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StandTypeSpecified {
            get {
                return this.standTypeFieldSpecified;
            }
            set {
                this.standTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TripodStandSpecificUses SpecificUses {
            get {
                return this.specificUsesField;
            }
            set {
                this.specificUsesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecificUsesSpecified {
            get {
                return this.specificUsesFieldSpecified;
            }
            set {
                this.specificUsesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TripodStandMaterial Material {
            get {
                return this.materialField;
            }
            set {
                this.materialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaterialSpecified {
            get {
                return this.materialFieldSpecified;
            }
            set {
                this.materialFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TripodStandHeadType HeadType {
            get {
                return this.headTypeField;
            }
            set {
                this.headTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HeadTypeSpecified {
            get {
                return this.headTypeFieldSpecified;
            }
            set {
                this.headTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TripodStandPackageType PackageType {
            get {
                return this.packageTypeField;
            }
            set {
                this.packageTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PackageTypeSpecified {
            get {
                return this.packageTypeFieldSpecified;
            }
            set {
                this.packageTypeFieldSpecified = value;
            }
        }
    }
}
