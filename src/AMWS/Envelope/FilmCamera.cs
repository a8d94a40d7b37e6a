namespace AMWS.Envelope {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class FilmCamera {
        
        private FilmCameraCameraType cameraTypeField;
        
        private bool cameraTypeFieldSpecified;
        
        private FilmCameraFilmFormat filmFormatField;
        
        private bool filmFormatFieldSpecified;
        
        private FilmCameraFocusType focusTypeField;
        
        private bool focusTypeFieldSpecified;
        
        private FilmCameraLensType lensTypeField;
        
        private bool lensTypeFieldSpecified;
        
        private LengthDimension opticalZoomRangeField;
        
        private LengthDimension minFocalLengthField;
        
        private LengthDimension maxFocalLengthField;
        
        private ApertureDimension minApertureField;
        
        private ApertureDimension maxApertureField;
        
        private string minShutterSpeedField;
        
        private string maxShutterSpeedField;
        
        private string meteringMethodsField;
        
        private string iSORangeField;
        
        private FilmCameraFlashType flashTypeField;
        
        private bool flashTypeFieldSpecified;
        
        private string flashModesField;
        
        private bool hotShoeField;
        
        private bool hotShoeFieldSpecified;
        
        private bool flashSynchronizationField;
        
        private bool flashSynchronizationFieldSpecified;
        
        private bool redEyeReductionField;
        
        private bool redEyeReductionFieldSpecified;
        
        private bool diopterAdjustmentField;
        
        private bool diopterAdjustmentFieldSpecified;
        
        private FilmCameraViewfinder viewfinderField;
        
        private bool viewfinderFieldSpecified;
        
        private bool lCDField;
        
        private bool lCDFieldSpecified;
        
        private bool dateImprintField;
        
        private bool dateImprintFieldSpecified;
        
        private bool midrollChangeField;
        
        private bool midrollChangeFieldSpecified;
        
        private bool midrollRewindField;
        
        private bool midrollRewindFieldSpecified;
        
        private bool autoRewindField;
        
        private bool autoRewindFieldSpecified;
        
        private bool autoFilmAdvanceField;
        
        private bool autoFilmAdvanceFieldSpecified;
        
        private bool autoFilmLoadField;
        
        private bool autoFilmLoadFieldSpecified;
        
        private TimeDimension selfTimerField;
        
        private bool remoteIncludedField;
        
        private bool remoteIncludedFieldSpecified;
        
        private ContinuousShootingDimension continuousShootingField;
        
        private string batteryTypeField;
        
        private bool batteryIncludedField;
        
        private bool batteryIncludedFieldSpecified;
        
        private FilmCameraExposureControl exposureControlField;
        
        private bool exposureControlFieldSpecified;
        
        private FilmCameraSize sizeField;
        
        private bool sizeFieldSpecified;
        
        private FilmCameraPackageType packageTypeField;
        
        private bool packageTypeFieldSpecified;

        public FilmCameraCameraType CameraType {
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

        public FilmCameraFilmFormat FilmFormat {
            get {
                return this.filmFormatField;
            }
            set {
                this.filmFormatField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilmFormatSpecified {
            get {
                return this.filmFormatFieldSpecified;
            }
            set {
                this.filmFormatFieldSpecified = value;
            }
        }

        public FilmCameraFocusType FocusType {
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

        public FilmCameraLensType LensType {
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

        public LengthDimension OpticalZoomRange {
            get {
                return this.opticalZoomRangeField;
            }
            set {
                this.opticalZoomRangeField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MeteringMethods {
            get {
                return this.meteringMethodsField;
            }
            set {
                this.meteringMethodsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ISORange {
            get {
                return this.iSORangeField;
            }
            set {
                this.iSORangeField = value;
            }
        }

        public FilmCameraFlashType FlashType {
            get {
                return this.flashTypeField;
            }
            set {
                this.flashTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlashTypeSpecified {
            get {
                return this.flashTypeFieldSpecified;
            }
            set {
                this.flashTypeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string FlashModes {
            get {
                return this.flashModesField;
            }
            set {
                this.flashModesField = value;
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

        public bool FlashSynchronization {
            get {
                return this.flashSynchronizationField;
            }
            set {
                this.flashSynchronizationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlashSynchronizationSpecified {
            get {
                return this.flashSynchronizationFieldSpecified;
            }
            set {
                this.flashSynchronizationFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Red-EyeReduction")]
        public bool RedEyeReduction {
            get {
                return this.redEyeReductionField;
            }
            set {
                this.redEyeReductionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RedEyeReductionSpecified {
            get {
                return this.redEyeReductionFieldSpecified;
            }
            set {
                this.redEyeReductionFieldSpecified = value;
            }
        }

        public bool DiopterAdjustment {
            get {
                return this.diopterAdjustmentField;
            }
            set {
                this.diopterAdjustmentField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiopterAdjustmentSpecified {
            get {
                return this.diopterAdjustmentFieldSpecified;
            }
            set {
                this.diopterAdjustmentFieldSpecified = value;
            }
        }

        public FilmCameraViewfinder Viewfinder {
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

        public bool LCD {
            get {
                return this.lCDField;
            }
            set {
                this.lCDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LCDSpecified {
            get {
                return this.lCDFieldSpecified;
            }
            set {
                this.lCDFieldSpecified = value;
            }
        }

        public bool DateImprint {
            get {
                return this.dateImprintField;
            }
            set {
                this.dateImprintField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateImprintSpecified {
            get {
                return this.dateImprintFieldSpecified;
            }
            set {
                this.dateImprintFieldSpecified = value;
            }
        }

        public bool MidrollChange {
            get {
                return this.midrollChangeField;
            }
            set {
                this.midrollChangeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MidrollChangeSpecified {
            get {
                return this.midrollChangeFieldSpecified;
            }
            set {
                this.midrollChangeFieldSpecified = value;
            }
        }

        public bool MidrollRewind {
            get {
                return this.midrollRewindField;
            }
            set {
                this.midrollRewindField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MidrollRewindSpecified {
            get {
                return this.midrollRewindFieldSpecified;
            }
            set {
                this.midrollRewindFieldSpecified = value;
            }
        }

        public bool AutoRewind {
            get {
                return this.autoRewindField;
            }
            set {
                this.autoRewindField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoRewindSpecified {
            get {
                return this.autoRewindFieldSpecified;
            }
            set {
                this.autoRewindFieldSpecified = value;
            }
        }

        public bool AutoFilmAdvance {
            get {
                return this.autoFilmAdvanceField;
            }
            set {
                this.autoFilmAdvanceField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoFilmAdvanceSpecified {
            get {
                return this.autoFilmAdvanceFieldSpecified;
            }
            set {
                this.autoFilmAdvanceFieldSpecified = value;
            }
        }

        public bool AutoFilmLoad {
            get {
                return this.autoFilmLoadField;
            }
            set {
                this.autoFilmLoadField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoFilmLoadSpecified {
            get {
                return this.autoFilmLoadFieldSpecified;
            }
            set {
                this.autoFilmLoadFieldSpecified = value;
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

        public ContinuousShootingDimension ContinuousShooting {
            get {
                return this.continuousShootingField;
            }
            set {
                this.continuousShootingField = value;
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

        public bool BatteryIncluded {
            get {
                return this.batteryIncludedField;
            }
            set {
                this.batteryIncludedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BatteryIncludedSpecified {
            get {
                return this.batteryIncludedFieldSpecified;
            }
            set {
                this.batteryIncludedFieldSpecified = value;
            }
        }

        public FilmCameraExposureControl ExposureControl {
            get {
                return this.exposureControlField;
            }
            set {
                this.exposureControlField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExposureControlSpecified {
            get {
                return this.exposureControlFieldSpecified;
            }
            set {
                this.exposureControlFieldSpecified = value;
            }
        }

        public FilmCameraSize Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SizeSpecified {
            get {
                return this.sizeFieldSpecified;
            }
            set {
                this.sizeFieldSpecified = value;
            }
        }

        public FilmCameraPackageType PackageType {
            get {
                return this.packageTypeField;
            }
            set {
                this.packageTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PackageTypeSpecified {
            get {
                return this.packageTypeFieldSpecified;
            }
            set {
                this.packageTypeFieldSpecified = value;
            }
        }
    }
}
