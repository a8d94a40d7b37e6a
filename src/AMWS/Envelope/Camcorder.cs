namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Camcorder {
        
        private CamcorderAnalogFormats analogFormatsField;
        
        private bool analogFormatsFieldSpecified;
        
        private CamcorderDigitalFormats digitalFormatsField;
        
        private bool digitalFormatsFieldSpecified;
        
        private CamcorderSensorType sensorTypeField;
        
        private bool sensorTypeFieldSpecified;
        
        private CamcorderFilmFormats filmFormatsField;
        
        private bool filmFormatsFieldSpecified;
        
        private CamcorderLensType lensTypeField;
        
        private bool lensTypeFieldSpecified;
        
        private ZoomDimension opticalZoomField;
        
        private ZoomDimension digitalZoomField;
        
        private PixelDimension videoResolutionField;
        
        private CamcorderAudio audioField;
        
        private bool audioFieldSpecified;
        
        private LengthDimension lCDScreenSizeField;
        
        private bool lCDSwivelField;
        
        private bool lCDSwivelFieldSpecified;
        
        private CamcorderViewfinder viewfinderField;
        
        private bool viewfinderFieldSpecified;
        
        private ApertureDimension minApertureField;
        
        private ApertureDimension maxApertureField;
        
        private bool imageStabilizationField;
        
        private bool imageStabilizationFieldSpecified;
        
        private bool infraredCapabilityField;
        
        private bool infraredCapabilityFieldSpecified;
        
        private bool firewireOutputField;
        
        private bool firewireOutputFieldSpecified;
        
        private bool sVideoOutputField;
        
        private bool sVideoOutputFieldSpecified;
        
        private CamcorderUSBOutput[] uSBOutputField;
        
        private bool aVOutputField;
        
        private bool aVOutputFieldSpecified;
        
        private bool digitalStillCapabilityField;
        
        private bool digitalStillCapabilityFieldSpecified;
        
        private string digitalStillResolutionField;
        
        private CamcorderExternalMemoryType externalMemoryTypeField;
        
        private bool externalMemoryTypeFieldSpecified;
        
        private bool externalMemoryIncludedField;
        
        private bool externalMemoryIncludedFieldSpecified;
        
        private MemorySizeDimension externalMemorySizeField;
        
        private CamcorderMPEGMovieMode mPEGMovieModeField;
        
        private bool mPEGMovieModeFieldSpecified;
        
        private bool uSBStreamingField;
        
        private bool uSBStreamingFieldSpecified;
        
        private bool headphoneJackField;
        
        private bool headphoneJackFieldSpecified;
        
        private bool flyingEraseHeadsField;
        
        private bool flyingEraseHeadsFieldSpecified;
        
        private bool autolightField;
        
        private bool autolightFieldSpecified;
        
        private bool hotShoeField;
        
        private bool hotShoeFieldSpecified;
        
        private ComputerPlatform[] computerPlatformField;
        
        private string softwareIncludedField;
        
        private string batteryTypeField;
        
        private bool rechargeableBatteryIncludedField;
        
        private bool rechargeableBatteryIncludedFieldSpecified;
        
        private bool aCAdapterIncludedField;
        
        private bool aCAdapterIncludedFieldSpecified;
        
        private bool remoteIncludedField;
        
        private bool remoteIncludedFieldSpecified;
        
        private CamcorderPlaybackFormat playbackFormatField;
        
        private bool playbackFormatFieldSpecified;
        
        private CamcorderFeatures[] featuresField;
        
        public CamcorderAnalogFormats AnalogFormats {
            get {
                return this.analogFormatsField;
            }
            set {
                this.analogFormatsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnalogFormatsSpecified {
            get {
                return this.analogFormatsFieldSpecified;
            }
            set {
                this.analogFormatsFieldSpecified = value;
            }
        }
        
        public CamcorderDigitalFormats DigitalFormats {
            get {
                return this.digitalFormatsField;
            }
            set {
                this.digitalFormatsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DigitalFormatsSpecified {
            get {
                return this.digitalFormatsFieldSpecified;
            }
            set {
                this.digitalFormatsFieldSpecified = value;
            }
        }
        
        public CamcorderSensorType SensorType {
            get {
                return this.sensorTypeField;
            }
            set {
                this.sensorTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SensorTypeSpecified {
            get {
                return this.sensorTypeFieldSpecified;
            }
            set {
                this.sensorTypeFieldSpecified = value;
            }
        }
        
        public CamcorderFilmFormats FilmFormats {
            get {
                return this.filmFormatsField;
            }
            set {
                this.filmFormatsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilmFormatsSpecified {
            get {
                return this.filmFormatsFieldSpecified;
            }
            set {
                this.filmFormatsFieldSpecified = value;
            }
        }
        
        public CamcorderLensType LensType {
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
        
        public ZoomDimension OpticalZoom {
            get {
                return this.opticalZoomField;
            }
            set {
                this.opticalZoomField = value;
            }
        }
        
        public ZoomDimension DigitalZoom {
            get {
                return this.digitalZoomField;
            }
            set {
                this.digitalZoomField = value;
            }
        }
        
        public PixelDimension VideoResolution {
            get {
                return this.videoResolutionField;
            }
            set {
                this.videoResolutionField = value;
            }
        }
        
        public CamcorderAudio Audio {
            get {
                return this.audioField;
            }
            set {
                this.audioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AudioSpecified {
            get {
                return this.audioFieldSpecified;
            }
            set {
                this.audioFieldSpecified = value;
            }
        }
        
        public LengthDimension LCDScreenSize {
            get {
                return this.lCDScreenSizeField;
            }
            set {
                this.lCDScreenSizeField = value;
            }
        }
        
        public bool LCDSwivel {
            get {
                return this.lCDSwivelField;
            }
            set {
                this.lCDSwivelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LCDSwivelSpecified {
            get {
                return this.lCDSwivelFieldSpecified;
            }
            set {
                this.lCDSwivelFieldSpecified = value;
            }
        }
        
        public CamcorderViewfinder Viewfinder {
            get {
                return this.viewfinderField;
            }
            set {
                this.viewfinderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ViewfinderSpecified {
            get {
                return this.viewfinderFieldSpecified;
            }
            set {
                this.viewfinderFieldSpecified = value;
            }
        }
        
        public ApertureDimension MinAperture {
            get {
                return this.minApertureField;
            }
            set {
                this.minApertureField = value;
            }
        }
        
        public ApertureDimension MaxAperture {
            get {
                return this.maxApertureField;
            }
            set {
                this.maxApertureField = value;
            }
        }
        
        public bool ImageStabilization {
            get {
                return this.imageStabilizationField;
            }
            set {
                this.imageStabilizationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImageStabilizationSpecified {
            get {
                return this.imageStabilizationFieldSpecified;
            }
            set {
                this.imageStabilizationFieldSpecified = value;
            }
        }
        
        public bool InfraredCapability {
            get {
                return this.infraredCapabilityField;
            }
            set {
                this.infraredCapabilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InfraredCapabilitySpecified {
            get {
                return this.infraredCapabilityFieldSpecified;
            }
            set {
                this.infraredCapabilityFieldSpecified = value;
            }
        }
        
        public bool FirewireOutput {
            get {
                return this.firewireOutputField;
            }
            set {
                this.firewireOutputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FirewireOutputSpecified {
            get {
                return this.firewireOutputFieldSpecified;
            }
            set {
                this.firewireOutputFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("S-VideoOutput")]
        public bool SVideoOutput {
            get {
                return this.sVideoOutputField;
            }
            set {
                this.sVideoOutputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SVideoOutputSpecified {
            get {
                return this.sVideoOutputFieldSpecified;
            }
            set {
                this.sVideoOutputFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("USBOutput")]
        public CamcorderUSBOutput[] USBOutput {
            get {
                return this.uSBOutputField;
            }
            set {
                this.uSBOutputField = value;
            }
        }
        
        public bool AVOutput {
            get {
                return this.aVOutputField;
            }
            set {
                this.aVOutputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AVOutputSpecified {
            get {
                return this.aVOutputFieldSpecified;
            }
            set {
                this.aVOutputFieldSpecified = value;
            }
        }
        
        public bool DigitalStillCapability {
            get {
                return this.digitalStillCapabilityField;
            }
            set {
                this.digitalStillCapabilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DigitalStillCapabilitySpecified {
            get {
                return this.digitalStillCapabilityFieldSpecified;
            }
            set {
                this.digitalStillCapabilityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string DigitalStillResolution {
            get {
                return this.digitalStillResolutionField;
            }
            set {
                this.digitalStillResolutionField = value;
            }
        }
        
        public CamcorderExternalMemoryType ExternalMemoryType {
            get {
                return this.externalMemoryTypeField;
            }
            set {
                this.externalMemoryTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExternalMemoryTypeSpecified {
            get {
                return this.externalMemoryTypeFieldSpecified;
            }
            set {
                this.externalMemoryTypeFieldSpecified = value;
            }
        }
        
        public bool ExternalMemoryIncluded {
            get {
                return this.externalMemoryIncludedField;
            }
            set {
                this.externalMemoryIncludedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExternalMemoryIncludedSpecified {
            get {
                return this.externalMemoryIncludedFieldSpecified;
            }
            set {
                this.externalMemoryIncludedFieldSpecified = value;
            }
        }
        
        public MemorySizeDimension ExternalMemorySize {
            get {
                return this.externalMemorySizeField;
            }
            set {
                this.externalMemorySizeField = value;
            }
        }
        
        public CamcorderMPEGMovieMode MPEGMovieMode {
            get {
                return this.mPEGMovieModeField;
            }
            set {
                this.mPEGMovieModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MPEGMovieModeSpecified {
            get {
                return this.mPEGMovieModeFieldSpecified;
            }
            set {
                this.mPEGMovieModeFieldSpecified = value;
            }
        }
        
        public bool USBStreaming {
            get {
                return this.uSBStreamingField;
            }
            set {
                this.uSBStreamingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool USBStreamingSpecified {
            get {
                return this.uSBStreamingFieldSpecified;
            }
            set {
                this.uSBStreamingFieldSpecified = value;
            }
        }
        
        public bool HeadphoneJack {
            get {
                return this.headphoneJackField;
            }
            set {
                this.headphoneJackField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HeadphoneJackSpecified {
            get {
                return this.headphoneJackFieldSpecified;
            }
            set {
                this.headphoneJackFieldSpecified = value;
            }
        }
        
        public bool FlyingEraseHeads {
            get {
                return this.flyingEraseHeadsField;
            }
            set {
                this.flyingEraseHeadsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlyingEraseHeadsSpecified {
            get {
                return this.flyingEraseHeadsFieldSpecified;
            }
            set {
                this.flyingEraseHeadsFieldSpecified = value;
            }
        }
        
        public bool Autolight {
            get {
                return this.autolightField;
            }
            set {
                this.autolightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutolightSpecified {
            get {
                return this.autolightFieldSpecified;
            }
            set {
                this.autolightFieldSpecified = value;
            }
        }
        
        public bool HotShoe {
            get {
                return this.hotShoeField;
            }
            set {
                this.hotShoeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HotShoeSpecified {
            get {
                return this.hotShoeFieldSpecified;
            }
            set {
                this.hotShoeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ComputerPlatform")]
        public ComputerPlatform[] ComputerPlatform {
            get {
                return this.computerPlatformField;
            }
            set {
                this.computerPlatformField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SoftwareIncluded {
            get {
                return this.softwareIncludedField;
            }
            set {
                this.softwareIncludedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string BatteryType {
            get {
                return this.batteryTypeField;
            }
            set {
                this.batteryTypeField = value;
            }
        }
        
        public bool RechargeableBatteryIncluded {
            get {
                return this.rechargeableBatteryIncludedField;
            }
            set {
                this.rechargeableBatteryIncludedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RechargeableBatteryIncludedSpecified {
            get {
                return this.rechargeableBatteryIncludedFieldSpecified;
            }
            set {
                this.rechargeableBatteryIncludedFieldSpecified = value;
            }
        }
        
        public bool ACAdapterIncluded {
            get {
                return this.aCAdapterIncludedField;
            }
            set {
                this.aCAdapterIncludedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ACAdapterIncludedSpecified {
            get {
                return this.aCAdapterIncludedFieldSpecified;
            }
            set {
                this.aCAdapterIncludedFieldSpecified = value;
            }
        }
        
        public bool RemoteIncluded {
            get {
                return this.remoteIncludedField;
            }
            set {
                this.remoteIncludedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RemoteIncludedSpecified {
            get {
                return this.remoteIncludedFieldSpecified;
            }
            set {
                this.remoteIncludedFieldSpecified = value;
            }
        }
        
        public CamcorderPlaybackFormat PlaybackFormat {
            get {
                return this.playbackFormatField;
            }
            set {
                this.playbackFormatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlaybackFormatSpecified {
            get {
                return this.playbackFormatFieldSpecified;
            }
            set {
                this.playbackFormatFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Features")]
        public CamcorderFeatures[] Features {
            get {
                return this.featuresField;
            }
            set {
                this.featuresField = value;
            }
        }
    }
}
