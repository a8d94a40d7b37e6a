namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class ProcessingReport {
        
        private string documentTransactionIDField;
        
        private ProcessingReportStatusCode statusCodeField;
        
        private ProcessingReportProcessingSummary processingSummaryField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string DocumentTransactionID {
            get {
                return this.documentTransactionIDField;
            }
            set {
                this.documentTransactionIDField = value;
            }
        }
        
        /// <remarks/>
        public ProcessingReportStatusCode StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
        
        /// <remarks/>
        public ProcessingReportProcessingSummary ProcessingSummary {
            get {
                return this.processingSummaryField;
            }
            set {
                this.processingSummaryField = value;
            }
        }
    }
}
