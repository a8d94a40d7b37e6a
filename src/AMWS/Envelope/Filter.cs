namespace AMWS.Envelope {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Filter {
        
        private FilterForUseWith forUseWithField;
        
        private bool forUseWithFieldSpecified;
        
        private FilterPackageType packageTypeField;
        
        private bool packageTypeFieldSpecified;
        
        private FilterMountType mountTypeField;
        
        private bool mountTypeFieldSpecified;
        
        private LengthDimension threadSizeField;
        
        private FilterDropInSize dropInSizeField;
        
        private bool dropInSizeFieldSpecified;
        
        private FilterBayonetSize bayonetSizeField;
        
        private bool bayonetSizeFieldSpecified;
        
        private FilterFilterType filterTypeField;
        
        private bool filterTypeFieldSpecified;
        
        private FilterFilterColor filterColorField;
        
        private bool filterColorFieldSpecified;
        
        private FilterSpecialEffect specialEffectField;
        
        private bool specialEffectFieldSpecified;
        
        private FilterSpecificUses specificUsesField;
        
        private bool specificUsesFieldSpecified;

        public FilterForUseWith ForUseWith {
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

        public FilterPackageType PackageType {
            get {
                return this.packageTypeField;
            }
            set {
                this.packageTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PackageTypeSpecified {
            get {
                return this.packageTypeFieldSpecified;
            }
            set {
                this.packageTypeFieldSpecified = value;
            }
        }

        public FilterMountType MountType {
            get {
                return this.mountTypeField;
            }
            set {
                this.mountTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MountTypeSpecified {
            get {
                return this.mountTypeFieldSpecified;
            }
            set {
                this.mountTypeFieldSpecified = value;
            }
        }

        public LengthDimension ThreadSize {
            get {
                return this.threadSizeField;
            }
            set {
                this.threadSizeField = value;
            }
        }

        public FilterDropInSize DropInSize {
            get {
                return this.dropInSizeField;
            }
            set {
                this.dropInSizeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DropInSizeSpecified {
            get {
                return this.dropInSizeFieldSpecified;
            }
            set {
                this.dropInSizeFieldSpecified = value;
            }
        }

        public FilterBayonetSize BayonetSize {
            get {
                return this.bayonetSizeField;
            }
            set {
                this.bayonetSizeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BayonetSizeSpecified {
            get {
                return this.bayonetSizeFieldSpecified;
            }
            set {
                this.bayonetSizeFieldSpecified = value;
            }
        }

        public FilterFilterType FilterType {
            get {
                return this.filterTypeField;
            }
            set {
                this.filterTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilterTypeSpecified {
            get {
                return this.filterTypeFieldSpecified;
            }
            set {
                this.filterTypeFieldSpecified = value;
            }
        }

        public FilterFilterColor FilterColor {
            get {
                return this.filterColorField;
            }
            set {
                this.filterColorField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilterColorSpecified {
            get {
                return this.filterColorFieldSpecified;
            }
            set {
                this.filterColorFieldSpecified = value;
            }
        }

        public FilterSpecialEffect SpecialEffect {
            get {
                return this.specialEffectField;
            }
            set {
                this.specialEffectField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialEffectSpecified {
            get {
                return this.specialEffectFieldSpecified;
            }
            set {
                this.specialEffectFieldSpecified = value;
            }
        }

        public FilterSpecificUses SpecificUses {
            get {
                return this.specificUsesField;
            }
            set {
                this.specificUsesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecificUsesSpecified {
            get {
                return this.specificUsesFieldSpecified;
            }
            set {
                this.specificUsesFieldSpecified = value;
            }
        }
    }
}
