namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class Projection {
        
        private ProjectionProjectionType projectionTypeField;
        
        private bool projectionTypeFieldSpecified;
        
        private ProjectionLoupeMagnification loupeMagnificationField;
        
        private bool loupeMagnificationFieldSpecified;
        
        private ProjectionProjectorLenses projectorLensesField;
        
        private bool projectorLensesFieldSpecified;
        
        private ProjectionProjectionScreens projectionScreensField;
        
        private bool projectionScreensFieldSpecified;
        
        private ProjectionAudioVisualProductAccessories audioVisualProductAccessoriesField;
        
        private bool audioVisualProductAccessoriesFieldSpecified;
        
        /// <remarks/>
        public ProjectionProjectionType ProjectionType {
            get {
                return this.projectionTypeField;
            }
            set {
                this.projectionTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProjectionTypeSpecified {
            get {
                return this.projectionTypeFieldSpecified;
            }
            set {
                this.projectionTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ProjectionLoupeMagnification LoupeMagnification {
            get {
                return this.loupeMagnificationField;
            }
            set {
                this.loupeMagnificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LoupeMagnificationSpecified {
            get {
                return this.loupeMagnificationFieldSpecified;
            }
            set {
                this.loupeMagnificationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ProjectionProjectorLenses ProjectorLenses {
            get {
                return this.projectorLensesField;
            }
            set {
                this.projectorLensesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProjectorLensesSpecified {
            get {
                return this.projectorLensesFieldSpecified;
            }
            set {
                this.projectorLensesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ProjectionProjectionScreens ProjectionScreens {
            get {
                return this.projectionScreensField;
            }
            set {
                this.projectionScreensField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProjectionScreensSpecified {
            get {
                return this.projectionScreensFieldSpecified;
            }
            set {
                this.projectionScreensFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ProjectionAudioVisualProductAccessories AudioVisualProductAccessories {
            get {
                return this.audioVisualProductAccessoriesField;
            }
            set {
                this.audioVisualProductAccessoriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AudioVisualProductAccessoriesSpecified {
            get {
                return this.audioVisualProductAccessoriesFieldSpecified;
            }
            set {
                this.audioVisualProductAccessoriesFieldSpecified = value;
            }
        }
    }
}
