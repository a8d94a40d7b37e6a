namespace AMWS.Envelope {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Lens {
        
        private LensCameraType cameraTypeField;
        
        private bool cameraTypeFieldSpecified;
        
        private LengthDimension minFocalLengthField;
        
        private LengthDimension maxFocalLengthField;
        
        private LensLensType lensTypeField;
        
        private bool lensTypeFieldSpecified;
        
        private LensFocusType focusTypeField;
        
        private bool focusTypeFieldSpecified;
        
        private LensFeatures[] featuresField;

        public LensCameraType CameraType {
            get {
                return this.cameraTypeField;
            }
            set {
                this.cameraTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CameraTypeSpecified {
            get {
                return this.cameraTypeFieldSpecified;
            }
            set {
                this.cameraTypeFieldSpecified = value;
            }
        }

        public LengthDimension MinFocalLength {
            get {
                return this.minFocalLengthField;
            }
            set {
                this.minFocalLengthField = value;
            }
        }

        public LengthDimension MaxFocalLength {
            get {
                return this.maxFocalLengthField;
            }
            set {
                this.maxFocalLengthField = value;
            }
        }

        public LensLensType LensType {
            get {
                return this.lensTypeField;
            }
            set {
                this.lensTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LensTypeSpecified {
            get {
                return this.lensTypeFieldSpecified;
            }
            set {
                this.lensTypeFieldSpecified = value;
            }
        }

        public LensFocusType FocusType {
            get {
                return this.focusTypeField;
            }
            set {
                this.focusTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FocusTypeSpecified {
            get {
                return this.focusTypeFieldSpecified;
            }
            set {
                this.focusTypeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Features")]
        public LensFeatures[] Features {
            get {
                return this.featuresField;
            }
            set {
                this.featuresField = value;
            }
        }
    }
}
