namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class SurveillanceSystem {
        
        private SurveillanceSystemSurveillanceSystemType surveillanceSystemTypeField;
        
        private bool surveillanceSystemTypeFieldSpecified;
        
        private SurveillanceSystemCameraType cameraTypeField;
        
        private bool cameraTypeFieldSpecified;
        
        private SurveillanceSystemFeatures[] featuresField;
        
        private SurveillanceSystemCameraAccessories cameraAccessoriesField;
        
        private bool cameraAccessoriesFieldSpecified;
        
        /// <remarks/>
        public SurveillanceSystemSurveillanceSystemType SurveillanceSystemType {
            get {
                return this.surveillanceSystemTypeField;
            }
            set {
                this.surveillanceSystemTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SurveillanceSystemTypeSpecified {
            get {
                return this.surveillanceSystemTypeFieldSpecified;
            }
            set {
                this.surveillanceSystemTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SurveillanceSystemCameraType CameraType {
            get {
                return this.cameraTypeField;
            }
            set {
                this.cameraTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CameraTypeSpecified {
            get {
                return this.cameraTypeFieldSpecified;
            }
            set {
                this.cameraTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Features")]
        public SurveillanceSystemFeatures[] Features {
            get {
                return this.featuresField;
            }
            set {
                this.featuresField = value;
            }
        }
        
        /// <remarks/>
        public SurveillanceSystemCameraAccessories CameraAccessories {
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
    }
}
