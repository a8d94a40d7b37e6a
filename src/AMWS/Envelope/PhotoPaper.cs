namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class PhotoPaper {
        
        private PhotoPaperPaperType paperTypeField;
        
        private bool paperTypeFieldSpecified;
        
        private PhotoPaperPaperBase paperBaseField;
        
        private bool paperBaseFieldSpecified;
        
        private PhotoPaperPaperSurface paperSurfaceField;
        
        private bool paperSurfaceFieldSpecified;
        
        private PhotoPaperPaperGrade paperGradeField;
        
        private bool paperGradeFieldSpecified;
        
        private PhotoPaperPaperSize paperSizeField;
        
        private bool paperSizeFieldSpecified;
        
        /// <remarks/>
        public PhotoPaperPaperType PaperType {
            get {
                return this.paperTypeField;
            }
            set {
                this.paperTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaperTypeSpecified {
            get {
                return this.paperTypeFieldSpecified;
            }
            set {
                this.paperTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PhotoPaperPaperBase PaperBase {
            get {
                return this.paperBaseField;
            }
            set {
                this.paperBaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaperBaseSpecified {
            get {
                return this.paperBaseFieldSpecified;
            }
            set {
                this.paperBaseFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PhotoPaperPaperSurface PaperSurface {
            get {
                return this.paperSurfaceField;
            }
            set {
                this.paperSurfaceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaperSurfaceSpecified {
            get {
                return this.paperSurfaceFieldSpecified;
            }
            set {
                this.paperSurfaceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PhotoPaperPaperGrade PaperGrade {
            get {
                return this.paperGradeField;
            }
            set {
                this.paperGradeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaperGradeSpecified {
            get {
                return this.paperGradeFieldSpecified;
            }
            set {
                this.paperGradeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PhotoPaperPaperSize PaperSize {
            get {
                return this.paperSizeField;
            }
            set {
                this.paperSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaperSizeSpecified {
            get {
                return this.paperSizeFieldSpecified;
            }
            set {
                this.paperSizeFieldSpecified = value;
            }
        }
    }
}
