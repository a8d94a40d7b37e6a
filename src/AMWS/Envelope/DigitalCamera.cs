namespace AMWS.Envelope
{
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class DigitalCamera {
        
        private PixelDimension megapixelsField;
        
        private ZoomDimension opticalZoomField;
        
        private ZoomDimension digitalZoomField;
        
        private MemorySizeDimension internalMemorySizeField;
        
        private MemorySizeDimension externalMemorySizeField;
        
        private DigitalCameraCameraType cameraTypeField;
        
        private bool cameraTypeFieldSpecified;
        
        private DigitalCameraFocusType focusTypeField;
        
        private bool focusTypeFieldSpecified;
        
        private DigitalCameraSensorType sensorTypeField;
        
        private bool sensorTypeFieldSpecified;
        
        private LengthDimension lCDScreenSizeField;
        
        private bool lCDSwivelField;
        
        private bool lCDSwivelFieldSpecified;
        
        private DigitalCameraViewfinder viewfinderField;
        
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
        
        private DigitalCameraUSBOutput[] uSBOutputField;
        
        private bool aVOutputField;
        
        private bool aVOutputFieldSpecified;
        
        private bool digitalStillCapabilityField;
        
        private bool digitalStillCapabilityFieldSpecified;
        
        private string digitalStillResolutionField;
        
        private DigitalCameraExternalMemoryType externalMemoryTypeField;
        
        private bool externalMemoryTypeFieldSpecified;
        
        private bool externalMemoryIncludedField;
        
        private bool externalMemoryIncludedFieldSpecified;
        
        private DigitalCameraFeatures[] featuresField;
        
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
        
        private LengthDimension lensThreadField;
        
        private ComputerPlatform[] computerPlatformField;
        
        private string softwareIncludedField;
        
        private string batteryTypeField;
        
        private bool rechargeableBatteryIncludedField;
        
        private bool rechargeableBatteryIncludedFieldSpecified;
        
        private bool aCAdapterIncludedField;
        
        private bool aCAdapterIncludedFieldSpecified;
        
        private bool remoteIncludedField;
        
        private bool remoteIncludedFieldSpecified;
        
        private DigitalCameraConnectivity connectivityField;
        
        private bool connectivityFieldSpecified;
        
        private DigitalCameraInternalMemoryType internalMemoryTypeField;
        
        private bool internalMemoryTypeFieldSpecified;
        
        private PixelDimension maxImageResolutionField;
        
        private DigitalCameraUncompressedMode uncompressedModeField;
        
        private bool uncompressedModeFieldSpecified;
        
        private string iSOEquivalencyField;
        
        private LengthDimension macroFocusField;
        
        private string minShutterSpeedField;
        
        private string maxShutterSpeedField;
        
        private bool manualExposureModeField;
        
        private bool manualExposureModeFieldSpecified;
        
        private bool movieModeField;
        
        private bool movieModeFieldSpecified;
        
        private TimeDimension maxMovieLengthField;
        
        private bool audioRecordingField;
        
        private bool audioRecordingFieldSpecified;
        
        private ContinuousShootingDimension continuousShootingField;
        
        private TimeDimension selfTimerField;
        
        public PixelDimension Megapixels {
            get {
                return this.megapixelsField;
            }
            set {
                this.megapixelsField = value;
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
        
        public MemorySizeDimension InternalMemorySize {
            get {
                return this.internalMemorySizeField;
            }
            set {
                this.internalMemorySizeField = value;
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
        
        public DigitalCameraCameraType CameraType {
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
        
        public DigitalCameraFocusType FocusType {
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
        
        public DigitalCameraSensorType SensorType {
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
        
        public DigitalCameraViewfinder Viewfinder {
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
        public DigitalCameraUSBOutput[] USBOutput {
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
        
        public DigitalCameraExternalMemoryType ExternalMemoryType {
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
        
        [System.Xml.Serialization.XmlElementAttribute("Features")]
        public DigitalCameraFeatures[] Features {
            get {
                return this.featuresField;
            }
            set {
                this.featuresField = value;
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
        
        public LengthDimension LensThread {
            get {
                return this.lensThreadField;
            }
            set {
                this.lensThreadField = value;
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
        
        public DigitalCameraConnectivity Connectivity {
            get {
                return this.connectivityField;
            }
            set {
                this.connectivityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConnectivitySpecified {
            get {
                return this.connectivityFieldSpecified;
            }
            set {
                this.connectivityFieldSpecified = value;
            }
        }
        
        public DigitalCameraInternalMemoryType InternalMemoryType {
            get {
                return this.internalMemoryTypeField;
            }
            set {
                this.internalMemoryTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InternalMemoryTypeSpecified {
            get {
                return this.internalMemoryTypeFieldSpecified;
            }
            set {
                this.internalMemoryTypeFieldSpecified = value;
            }
        }
        
        public PixelDimension MaxImageResolution {
            get {
                return this.maxImageResolutionField;
            }
            set {
                this.maxImageResolutionField = value;
            }
        }
        
        public DigitalCameraUncompressedMode UncompressedMode {
            get {
                return this.uncompressedModeField;
            }
            set {
                this.uncompressedModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UncompressedModeSpecified {
            get {
                return this.uncompressedModeFieldSpecified;
            }
            set {
                this.uncompressedModeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ISOEquivalency {
            get {
                return this.iSOEquivalencyField;
            }
            set {
                this.iSOEquivalencyField = value;
            }
        }
        
        public LengthDimension MacroFocus {
            get {
                return this.macroFocusField;
            }
            set {
                this.macroFocusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MinShutterSpeed {
            get {
                return this.minShutterSpeedField;
            }
            set {
                this.minShutterSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MaxShutterSpeed {
            get {
                return this.maxShutterSpeedField;
            }
            set {
                this.maxShutterSpeedField = value;
            }
        }
        
        public bool ManualExposureMode {
            get {
                return this.manualExposureModeField;
            }
            set {
                this.manualExposureModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ManualExposureModeSpecified {
            get {
                return this.manualExposureModeFieldSpecified;
            }
            set {
                this.manualExposureModeFieldSpecified = value;
            }
        }
        
        public bool MovieMode {
            get {
                return this.movieModeField;
            }
            set {
                this.movieModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MovieModeSpecified {
            get {
                return this.movieModeFieldSpecified;
            }
            set {
                this.movieModeFieldSpecified = value;
            }
        }
        
        public TimeDimension MaxMovieLength {
            get {
                return this.maxMovieLengthField;
            }
            set {
                this.maxMovieLengthField = value;
            }
        }
        
        public bool AudioRecording {
            get {
                return this.audioRecordingField;
            }
            set {
                this.audioRecordingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AudioRecordingSpecified {
            get {
                return this.audioRecordingFieldSpecified;
            }
            set {
                this.audioRecordingFieldSpecified = value;
            }
        }
        
        public ContinuousShootingDimension ContinuousShooting {
            get {
                return this.continuousShootingField;
            }
            set {
                this.continuousShootingField = value;
            }
        }
        
        public TimeDimension SelfTimer {
            get {
                return this.selfTimerField;
            }
            set {
                this.selfTimerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Film {
        
        private FilmFilmColor filmColorField;
        
        private bool filmColorFieldSpecified;
        
        private FilmFilmType filmTypeField;
        
        private bool filmTypeFieldSpecified;
        
        private FilmFormat formatField;
        
        private bool formatFieldSpecified;
        
        private FilmASAISO aSAISOField;
        
        private bool aSAISOFieldSpecified;
        
        private FilmExposureCount exposureCountField;
        
        private bool exposureCountFieldSpecified;
        
        private FilmLightingType lightingTypeField;
        
        private bool lightingTypeFieldSpecified;
        
        public FilmFilmColor FilmColor {
            get {
                return this.filmColorField;
            }
            set {
                this.filmColorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilmColorSpecified {
            get {
                return this.filmColorFieldSpecified;
            }
            set {
                this.filmColorFieldSpecified = value;
            }
        }
        
        public FilmFilmType FilmType {
            get {
                return this.filmTypeField;
            }
            set {
                this.filmTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilmTypeSpecified {
            get {
                return this.filmTypeFieldSpecified;
            }
            set {
                this.filmTypeFieldSpecified = value;
            }
        }
        
        public FilmFormat Format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FormatSpecified {
            get {
                return this.formatFieldSpecified;
            }
            set {
                this.formatFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ASA-ISO")]
        public FilmASAISO ASAISO {
            get {
                return this.aSAISOField;
            }
            set {
                this.aSAISOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ASAISOSpecified {
            get {
                return this.aSAISOFieldSpecified;
            }
            set {
                this.aSAISOFieldSpecified = value;
            }
        }
        
        public FilmExposureCount ExposureCount {
            get {
                return this.exposureCountField;
            }
            set {
                this.exposureCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExposureCountSpecified {
            get {
                return this.exposureCountFieldSpecified;
            }
            set {
                this.exposureCountFieldSpecified = value;
            }
        }
        
        public FilmLightingType LightingType {
            get {
                return this.lightingTypeField;
            }
            set {
                this.lightingTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LightingTypeSpecified {
            get {
                return this.lightingTypeFieldSpecified;
            }
            set {
                this.lightingTypeFieldSpecified = value;
            }
        }
    }
}
