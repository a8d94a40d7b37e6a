namespace AMWS.Envelope {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class LightMeter {
        
        private LightMeterCameraType cameraTypeField;
        
        private bool cameraTypeFieldSpecified;
        
        private LightMeterMeterType meterTypeField;
        
        private bool meterTypeFieldSpecified;
        
        private LightMeterMeterDisplay meterDisplayField;
        
        private bool meterDisplayFieldSpecified;

        public LightMeterCameraType CameraType {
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

        public LightMeterMeterType MeterType {
            get {
                return this.meterTypeField;
            }
            set {
                this.meterTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MeterTypeSpecified {
            get {
                return this.meterTypeFieldSpecified;
            }
            set {
                this.meterTypeFieldSpecified = value;
            }
        }

        public LightMeterMeterDisplay MeterDisplay {
            get {
                return this.meterDisplayField;
            }
            set {
                this.meterDisplayField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MeterDisplaySpecified {
            get {
                return this.meterDisplayFieldSpecified;
            }
            set {
                this.meterDisplayFieldSpecified = value;
            }
        }
    }
}
