namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class OtherAccessory {
        
        private OtherAccessoryCameraAccessories cameraAccessoriesField;
        
        private bool cameraAccessoriesFieldSpecified;
        
        private OtherAccessoryCamcorderAccessories camcorderAccessoriesField;
        
        private bool camcorderAccessoriesFieldSpecified;
        
        private OtherAccessoryTelescopeAccessories telescopeAccessoriesField;
        
        private bool telescopeAccessoriesFieldSpecified;
        
        private OtherAccessoryTelescopeEyepiece telescopeEyepieceField;
        
        private bool telescopeEyepieceFieldSpecified;
        
        private OtherAccessoryMicroscopeAccessories microscopeAccessoriesField;
        
        private bool microscopeAccessoriesFieldSpecified;
        
        private OtherAccessoryFilterAccessories filterAccessoriesField;
        
        private bool filterAccessoriesFieldSpecified;
        
        private OtherAccessoryFilmAccessories filmAccessoriesField;
        
        private bool filmAccessoriesFieldSpecified;
        
        private OtherAccessoryFlashAccessories flashAccessoriesField;
        
        private bool flashAccessoriesFieldSpecified;
        
        private OtherAccessoryBagCaseAccessories bagCaseAccessoriesField;
        
        private bool bagCaseAccessoriesFieldSpecified;
        
        private OtherAccessoryUnderwaterPhotographyAccessories underwaterPhotographyAccessoriesField;
        
        private bool underwaterPhotographyAccessoriesFieldSpecified;
        
        private OtherAccessoryLightMeterAccessories lightMeterAccessoriesField;
        
        private bool lightMeterAccessoriesFieldSpecified;
        
        private OtherAccessoryTripodStandAccessories tripodStandAccessoriesField;
        
        private bool tripodStandAccessoriesFieldSpecified;
        
        private OtherAccessoryBinocularAccessories binocularAccessoriesField;
        
        private bool binocularAccessoriesFieldSpecified;
        
        private OtherAccessorySpecificUses specificUsesField;
        
        private bool specificUsesFieldSpecified;
        
        /// <remarks/>
        public OtherAccessoryCameraAccessories CameraAccessories {
            get {
                return this.cameraAccessoriesField;
            }
            set {
                this.cameraAccessoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CameraAccessoriesSpecified {
            get {
                return this.cameraAccessoriesFieldSpecified;
            }
            set {
                this.cameraAccessoriesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public OtherAccessoryCamcorderAccessories CamcorderAccessories {
            get {
                return this.camcorderAccessoriesField;
            }
            set {
                this.camcorderAccessoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CamcorderAccessoriesSpecified {
            get {
                return this.camcorderAccessoriesFieldSpecified;
            }
            set {
                this.camcorderAccessoriesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public OtherAccessoryTelescopeAccessories TelescopeAccessories {
            get {
                return this.telescopeAccessoriesField;
            }
            set {
                this.telescopeAccessoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TelescopeAccessoriesSpecified {
            get {
                return this.telescopeAccessoriesFieldSpecified;
            }
            set {
                this.telescopeAccessoriesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public OtherAccessoryTelescopeEyepiece TelescopeEyepiece {
            get {
                return this.telescopeEyepieceField;
            }
            set {
                this.telescopeEyepieceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TelescopeEyepieceSpecified {
            get {
                return this.telescopeEyepieceFieldSpecified;
            }
            set {
                this.telescopeEyepieceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public OtherAccessoryMicroscopeAccessories MicroscopeAccessories {
            get {
                return this.microscopeAccessoriesField;
            }
            set {
                this.microscopeAccessoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MicroscopeAccessoriesSpecified {
            get {
                return this.microscopeAccessoriesFieldSpecified;
            }
            set {
                this.microscopeAccessoriesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public OtherAccessoryFilterAccessories FilterAccessories {
            get {
                return this.filterAccessoriesField;
            }
            set {
                this.filterAccessoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilterAccessoriesSpecified {
            get {
                return this.filterAccessoriesFieldSpecified;
            }
            set {
                this.filterAccessoriesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public OtherAccessoryFilmAccessories FilmAccessories {
            get {
                return this.filmAccessoriesField;
            }
            set {
                this.filmAccessoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilmAccessoriesSpecified {
            get {
                return this.filmAccessoriesFieldSpecified;
            }
            set {
                this.filmAccessoriesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public OtherAccessoryFlashAccessories FlashAccessories {
            get {
                return this.flashAccessoriesField;
            }
            set {
                this.flashAccessoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlashAccessoriesSpecified {
            get {
                return this.flashAccessoriesFieldSpecified;
            }
            set {
                this.flashAccessoriesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public OtherAccessoryBagCaseAccessories BagCaseAccessories {
            get {
                return this.bagCaseAccessoriesField;
            }
            set {
                this.bagCaseAccessoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BagCaseAccessoriesSpecified {
            get {
                return this.bagCaseAccessoriesFieldSpecified;
            }
            set {
                this.bagCaseAccessoriesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public OtherAccessoryUnderwaterPhotographyAccessories UnderwaterPhotographyAccessories {
            get {
                return this.underwaterPhotographyAccessoriesField;
            }
            set {
                this.underwaterPhotographyAccessoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnderwaterPhotographyAccessoriesSpecified {
            get {
                return this.underwaterPhotographyAccessoriesFieldSpecified;
            }
            set {
                this.underwaterPhotographyAccessoriesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public OtherAccessoryLightMeterAccessories LightMeterAccessories {
            get {
                return this.lightMeterAccessoriesField;
            }
            set {
                this.lightMeterAccessoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LightMeterAccessoriesSpecified {
            get {
                return this.lightMeterAccessoriesFieldSpecified;
            }
            set {
                this.lightMeterAccessoriesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public OtherAccessoryTripodStandAccessories TripodStandAccessories {
            get {
                return this.tripodStandAccessoriesField;
            }
            set {
                this.tripodStandAccessoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TripodStandAccessoriesSpecified {
            get {
                return this.tripodStandAccessoriesFieldSpecified;
            }
            set {
                this.tripodStandAccessoriesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public OtherAccessoryBinocularAccessories BinocularAccessories {
            get {
                return this.binocularAccessoriesField;
            }
            set {
                this.binocularAccessoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BinocularAccessoriesSpecified {
            get {
                return this.binocularAccessoriesFieldSpecified;
            }
            set {
                this.binocularAccessoriesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public OtherAccessorySpecificUses SpecificUses {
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
    }
}
