namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class Telescope {
        
        private TelescopeTelescopeType[] telescopeTypeField;
        
        private ApertureDimension minApertureField;
        
        private ApertureDimension maxApertureField;
        
        private TelescopePrimaryAperture primaryApertureField;
        
        private bool primaryApertureFieldSpecified;
        
        private LengthDimension focalLengthField;
        
        private ResolvingPowerDimension resolvingPowerField;
        
        private string mountField;
        
        private ZoomDimension highestUsefulMagnificationField;
        
        private ZoomDimension lowestUsefulMagnificationField;
        
        private LengthDimension opticalTubeLengthField;
        
        private LengthDimension opticalTubeDiameterField;
        
        private string opticalCoatingsField;
        
        private string motorizedControlsField;
        
        private string viewfinderField;
        
        private string eyepieceTypeField;
        
        private string photographicResolutionField;
        
        private DawesLimitDimension dawesLimitField;
        
        private ComputerPlatform[] computerPlatformField;
        
        private string batteryTypeField;
        
        private bool batteryIncludedField;
        
        private bool batteryIncludedFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TelescopeType")]
        public TelescopeTelescopeType[] TelescopeType {
            get {
                return this.telescopeTypeField;
            }
            set {
                this.telescopeTypeField = value;
            }
        }
        
        /// <remarks/>
        public ApertureDimension MinAperture {
            get {
                return this.minApertureField;
            }
            set {
                this.minApertureField = value;
            }
        }
        
        /// <remarks/>
        public ApertureDimension MaxAperture {
            get {
                return this.maxApertureField;
            }
            set {
                this.maxApertureField = value;
            }
        }
        
        /// <remarks/>
        public TelescopePrimaryAperture PrimaryAperture {
            get {
                return this.primaryApertureField;
            }
            set {
                this.primaryApertureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrimaryApertureSpecified {
            get {
                return this.primaryApertureFieldSpecified;
            }
            set {
                this.primaryApertureFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension FocalLength {
            get {
                return this.focalLengthField;
            }
            set {
                this.focalLengthField = value;
            }
        }
        
        /// <remarks/>
        public ResolvingPowerDimension ResolvingPower {
            get {
                return this.resolvingPowerField;
            }
            set {
                this.resolvingPowerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Mount {
            get {
                return this.mountField;
            }
            set {
                this.mountField = value;
            }
        }
        
        /// <remarks/>
        public ZoomDimension HighestUsefulMagnification {
            get {
                return this.highestUsefulMagnificationField;
            }
            set {
                this.highestUsefulMagnificationField = value;
            }
        }
        
        /// <remarks/>
        public ZoomDimension LowestUsefulMagnification {
            get {
                return this.lowestUsefulMagnificationField;
            }
            set {
                this.lowestUsefulMagnificationField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension OpticalTubeLength {
            get {
                return this.opticalTubeLengthField;
            }
            set {
                this.opticalTubeLengthField = value;
            }
        }
        
        /// <remarks/>
        public LengthDimension OpticalTubeDiameter {
            get {
                return this.opticalTubeDiameterField;
            }
            set {
                this.opticalTubeDiameterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string OpticalCoatings {
            get {
                return this.opticalCoatingsField;
            }
            set {
                this.opticalCoatingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MotorizedControls {
            get {
                return this.motorizedControlsField;
            }
            set {
                this.motorizedControlsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Viewfinder {
            get {
                return this.viewfinderField;
            }
            set {
                this.viewfinderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string EyepieceType {
            get {
                return this.eyepieceTypeField;
            }
            set {
                this.eyepieceTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PhotographicResolution {
            get {
                return this.photographicResolutionField;
            }
            set {
                this.photographicResolutionField = value;
            }
        }
        
        /// <remarks/>
        public DawesLimitDimension DawesLimit {
            get {
                return this.dawesLimitField;
            }
            set {
                this.dawesLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ComputerPlatform")]
        public ComputerPlatform[] ComputerPlatform {
            get {
                return this.computerPlatformField;
            }
            set {
                this.computerPlatformField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string BatteryType {
            get {
                return this.batteryTypeField;
            }
            set {
                this.batteryTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool BatteryIncluded {
            get {
                return this.batteryIncludedField;
            }
            set {
                this.batteryIncludedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BatteryIncludedSpecified {
            get {
                return this.batteryIncludedFieldSpecified;
            }
            set {
                this.batteryIncludedFieldSpecified = value;
            }
        }
    }
}
