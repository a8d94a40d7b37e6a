using System.Xml.Serialization;

namespace AMWS.Envelope {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class CameraPhoto {
        
        private CameraPhotoProductType productTypeField;

        private string manufacturerField;

        private string modelNameField;

        private string modelNumberField;

        private string mfrPartNumberField;

        private string colorField;

        private string colorMapField;

        private string itemsIncludedField;

        private string[] keywordsField;

        private string[] platinumKeywordsField;

        private string[] audioInputField;

        private string[] autoFocusTechnologyField;

        private string[] compatibleDevicesField;

        private string[] compatibleMountingsField;

        private string deviceTypeField;

        private string displayTechnologyField;

        private string displayTypeField;

        private string filmSpeedRangeField;

        private string finderscopeField;

        private string[] formFactorField;

        private string guideNumberField;

        private string hardwarePlatformField;

        private bool hasImageStabilizerField;

        private bool hasImageStabilizerFieldSpecified;

        private string imageAreaField;

        private LengthDimension itemDisplayDiameterField;

        private LengthDimension itemDisplayDepthField;

        private LengthDimension itemDisplayHeightField;

        private LengthDimension itemDisplayLengthField;

        private WeightDimension itemDisplayWeightField;

        private LengthDimension itemDisplayWidthField;

        private LengthDimension itemThicknessField;

        private string lensCoverageField;

        private string[] lensSystemSpecialFunctionsField;

        private string lightSensitivityField;

        private string manufacturerWarrantyDescriptionField;

        private string maximumApertureRangeField;

        private LengthDimension maximumHeightField;

        private WeightIntegerDimension maximumManufacturerWeightRecommendedField;

        private string[] mediaTypeField;

        private MemorySizeDimension memoryStorageCapacityField;

        private string memoryTechnologyField;

        private string[] microphoneOperationModeField;

        private LengthDimension minFocalRangeField;

        private LengthDimension minimumHeightField;

        private string mountingTypeField;

        private PixelDimension opticalSensorResolutionField;

        private string opticalSensorSizeField;

        private string opticalSensorTechnologyField;

        private string rangefinderTypeField;

        private string remoteControlDescriptionField;

        private string removableStorageInterfaceField;

        private string rollQuantityField;

        private string[] shootingModesField;

        private string[] supportedImageTypeField;

        private string[] videoInputField;

        private string[] videoInputFormatField;

        private string[] videoInputSpecialEffectsField;

        /// <remarks/>
        public CameraPhotoProductType ProductType {
            get {
                return this.productTypeField;
            }
            set {
                this.productTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ModelName {
            get {
                return this.modelNameField;
            }
            set {
                this.modelNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ModelNumber {
            get {
                return this.modelNumberField;
            }
            set {
                this.modelNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MfrPartNumber {
            get {
                return this.mfrPartNumberField;
            }
            set {
                this.mfrPartNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ColorMap {
            get {
                return this.colorMapField;
            }
            set {
                this.colorMapField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ItemsIncluded {
            get {
                return this.itemsIncludedField;
            }
            set {
                this.itemsIncludedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Keywords", DataType="normalizedString")]
        public string[] Keywords {
            get {
                return this.keywordsField;
            }
            set {
                this.keywordsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PlatinumKeywords", DataType="normalizedString")]
        public string[] PlatinumKeywords {
            get {
                return this.platinumKeywordsField;
            }
            set {
                this.platinumKeywordsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AudioInput", DataType="normalizedString")]
        public string[] AudioInput {
            get {
                return this.audioInputField;
            }
            set {
                this.audioInputField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AutoFocusTechnology", DataType="normalizedString")]
        public string[] AutoFocusTechnology {
            get {
                return this.autoFocusTechnologyField;
            }
            set {
                this.autoFocusTechnologyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CompatibleDevices", DataType="normalizedString")]
        public string[] CompatibleDevices {
            get {
                return this.compatibleDevicesField;
            }
            set {
                this.compatibleDevicesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CompatibleMountings", DataType="normalizedString")]
        public string[] CompatibleMountings {
            get {
                return this.compatibleMountingsField;
            }
            set {
                this.compatibleMountingsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string DeviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string DisplayTechnology {
            get {
                return this.displayTechnologyField;
            }
            set {
                this.displayTechnologyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string DisplayType {
            get {
                return this.displayTypeField;
            }
            set {
                this.displayTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string FilmSpeedRange {
            get {
                return this.filmSpeedRangeField;
            }
            set {
                this.filmSpeedRangeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Finderscope {
            get {
                return this.finderscopeField;
            }
            set {
                this.finderscopeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FormFactor", DataType="normalizedString")]
        public string[] FormFactor {
            get {
                return this.formFactorField;
            }
            set {
                this.formFactorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string GuideNumber {
            get {
                return this.guideNumberField;
            }
            set {
                this.guideNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string HardwarePlatform {
            get {
                return this.hardwarePlatformField;
            }
            set {
                this.hardwarePlatformField = value;
            }
        }

        /// <remarks/>
        public bool HasImageStabilizer {
            get {
                return this.hasImageStabilizerField;
            }
            set {
                this.hasImageStabilizerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasImageStabilizerSpecified {
            get {
                return this.hasImageStabilizerFieldSpecified;
            }
            set {
                this.hasImageStabilizerFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ImageArea {
            get {
                return this.imageAreaField;
            }
            set {
                this.imageAreaField = value;
            }
        }

        /// <remarks/>
        public LengthDimension ItemDisplayDiameter {
            get {
                return this.itemDisplayDiameterField;
            }
            set {
                this.itemDisplayDiameterField = value;
            }
        }

        /// <remarks/>
        public LengthDimension ItemDisplayDepth {
            get {
                return this.itemDisplayDepthField;
            }
            set {
                this.itemDisplayDepthField = value;
            }
        }

        /// <remarks/>
        public LengthDimension ItemDisplayHeight {
            get {
                return this.itemDisplayHeightField;
            }
            set {
                this.itemDisplayHeightField = value;
            }
        }

        /// <remarks/>
        public LengthDimension ItemDisplayLength {
            get {
                return this.itemDisplayLengthField;
            }
            set {
                this.itemDisplayLengthField = value;
            }
        }

        /// <remarks/>
        public WeightDimension ItemDisplayWeight {
            get {
                return this.itemDisplayWeightField;
            }
            set {
                this.itemDisplayWeightField = value;
            }
        }

        /// <remarks/>
        public LengthDimension ItemDisplayWidth {
            get {
                return this.itemDisplayWidthField;
            }
            set {
                this.itemDisplayWidthField = value;
            }
        }

        /// <remarks/>
        public LengthDimension ItemThickness {
            get {
                return this.itemThicknessField;
            }
            set {
                this.itemThicknessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string LensCoverage {
            get {
                return this.lensCoverageField;
            }
            set {
                this.lensCoverageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LensSystemSpecialFunctions", DataType="normalizedString")]
        public string[] LensSystemSpecialFunctions {
            get {
                return this.lensSystemSpecialFunctionsField;
            }
            set {
                this.lensSystemSpecialFunctionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string LightSensitivity {
            get {
                return this.lightSensitivityField;
            }
            set {
                this.lightSensitivityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ManufacturerWarrantyDescription {
            get {
                return this.manufacturerWarrantyDescriptionField;
            }
            set {
                this.manufacturerWarrantyDescriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MaximumApertureRange {
            get {
                return this.maximumApertureRangeField;
            }
            set {
                this.maximumApertureRangeField = value;
            }
        }

        /// <remarks/>
        public LengthDimension MaximumHeight {
            get {
                return this.maximumHeightField;
            }
            set {
                this.maximumHeightField = value;
            }
        }

        /// <remarks/>
        public WeightIntegerDimension MaximumManufacturerWeightRecommended {
            get {
                return this.maximumManufacturerWeightRecommendedField;
            }
            set {
                this.maximumManufacturerWeightRecommendedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MediaType", DataType="normalizedString")]
        public string[] MediaType {
            get {
                return this.mediaTypeField;
            }
            set {
                this.mediaTypeField = value;
            }
        }

        /// <remarks/>
        public MemorySizeDimension MemoryStorageCapacity {
            get {
                return this.memoryStorageCapacityField;
            }
            set {
                this.memoryStorageCapacityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MemoryTechnology {
            get {
                return this.memoryTechnologyField;
            }
            set {
                this.memoryTechnologyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MicrophoneOperationMode", DataType="normalizedString")]
        public string[] MicrophoneOperationMode {
            get {
                return this.microphoneOperationModeField;
            }
            set {
                this.microphoneOperationModeField = value;
            }
        }

        /// <remarks/>
        public LengthDimension MinFocalRange {
            get {
                return this.minFocalRangeField;
            }
            set {
                this.minFocalRangeField = value;
            }
        }

        /// <remarks/>
        public LengthDimension MinimumHeight {
            get {
                return this.minimumHeightField;
            }
            set {
                this.minimumHeightField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string MountingType {
            get {
                return this.mountingTypeField;
            }
            set {
                this.mountingTypeField = value;
            }
        }

        /// <remarks/>
        public PixelDimension OpticalSensorResolution {
            get {
                return this.opticalSensorResolutionField;
            }
            set {
                this.opticalSensorResolutionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string OpticalSensorSize {
            get {
                return this.opticalSensorSizeField;
            }
            set {
                this.opticalSensorSizeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string OpticalSensorTechnology {
            get {
                return this.opticalSensorTechnologyField;
            }
            set {
                this.opticalSensorTechnologyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string RangefinderType {
            get {
                return this.rangefinderTypeField;
            }
            set {
                this.rangefinderTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string RemoteControlDescription {
            get {
                return this.remoteControlDescriptionField;
            }
            set {
                this.remoteControlDescriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string RemovableStorageInterface {
            get {
                return this.removableStorageInterfaceField;
            }
            set {
                this.removableStorageInterfaceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string RollQuantity {
            get {
                return this.rollQuantityField;
            }
            set {
                this.rollQuantityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ShootingModes", DataType="normalizedString")]
        public string[] ShootingModes {
            get {
                return this.shootingModesField;
            }
            set {
                this.shootingModesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SupportedImageType", DataType="normalizedString")]
        public string[] SupportedImageType {
            get {
                return this.supportedImageTypeField;
            }
            set {
                this.supportedImageTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VideoInput", DataType="normalizedString")]
        public string[] VideoInput {
            get {
                return this.videoInputField;
            }
            set {
                this.videoInputField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VideoInputFormat", DataType="normalizedString")]
        public string[] VideoInputFormat {
            get {
                return this.videoInputFormatField;
            }
            set {
                this.videoInputFormatField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VideoInputSpecialEffects", DataType="normalizedString")]
        public string[] VideoInputSpecialEffects {
            get {
                return this.videoInputSpecialEffectsField;
            }
            set {
                this.videoInputSpecialEffectsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class CameraPhotoProductType {
        
        private object itemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PowerSupply", typeof(PowerSupply))]
        [System.Xml.Serialization.XmlElementAttribute("Cleaner", typeof(Cleaner))]
        [System.Xml.Serialization.XmlElementAttribute("Microscope", typeof(Microscope))]
        [System.Xml.Serialization.XmlElementAttribute("DigitalCamera", typeof(DigitalCamera))]
        [System.Xml.Serialization.XmlElementAttribute("Lighting", typeof(Lighting))]
        [System.Xml.Serialization.XmlElementAttribute("Projection", typeof(Projection))]
        [System.Xml.Serialization.XmlElementAttribute("SurveillanceSystem", typeof(SurveillanceSystem))]
        [System.Xml.Serialization.XmlElementAttribute("Binocular", typeof(Binocular))]
        [System.Xml.Serialization.XmlElementAttribute("PhotoPaper", typeof(PhotoPaper))]
        [System.Xml.Serialization.XmlElementAttribute("PhotoStudio", typeof(PhotoStudio))]
        [System.Xml.Serialization.XmlElementAttribute("Telescope", typeof(Telescope))]
        [System.Xml.Serialization.XmlElementAttribute("TripodStand", typeof(TripodStand))]
        [System.Xml.Serialization.XmlElementAttribute("BlankMedia", typeof(BlankMedia))]
        [System.Xml.Serialization.XmlElementAttribute("BagCase", typeof(BagCase))]
        [System.Xml.Serialization.XmlElementAttribute("Darkroom", typeof(Darkroom))]
        [System.Xml.Serialization.XmlElementAttribute("FilmCamera", typeof(FilmCamera))]
        [System.Xml.Serialization.XmlElementAttribute("Filter", typeof(Filter))]
        [System.Xml.Serialization.XmlElementAttribute("Flash", typeof(Flash))]
        [System.Xml.Serialization.XmlElementAttribute("Lens", typeof(Lens))]
        [System.Xml.Serialization.XmlElementAttribute("LensAccessory", typeof(LensAccessory))]
        [System.Xml.Serialization.XmlElementAttribute("LightMeter", typeof(LightMeter))]
        [System.Xml.Serialization.XmlElementAttribute("Film", typeof(Film))]
        [System.Xml.Serialization.XmlElementAttribute("OtherAccessory", typeof(OtherAccessory))]
        [System.Xml.Serialization.XmlElementAttribute("Camcorder", typeof(Camcorder))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class BagCase {
        
        private BagCaseBagCaseType bagCaseTypeField;

        private bool bagCaseTypeFieldSpecified;

        private BagCaseStyle styleField;

        private bool styleFieldSpecified;

        private BagCaseMaterialType materialTypeField;

        private bool materialTypeFieldSpecified;

        private BagCaseFeatures[] featuresField;

        private BagCaseSpecificUses specificUsesField;

        private bool specificUsesFieldSpecified;

        /// <remarks/>
        public BagCaseBagCaseType BagCaseType {
            get {
                return this.bagCaseTypeField;
            }
            set {
                this.bagCaseTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BagCaseTypeSpecified {
            get {
                return this.bagCaseTypeFieldSpecified;
            }
            set {
                this.bagCaseTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public BagCaseStyle Style {
            get {
                return this.styleField;
            }
            set {
                this.styleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StyleSpecified {
            get {
                return this.styleFieldSpecified;
            }
            set {
                this.styleFieldSpecified = value;
            }
        }

        /// <remarks/>
        public BagCaseMaterialType MaterialType {
            get {
                return this.materialTypeField;
            }
            set {
                this.materialTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaterialTypeSpecified {
            get {
                return this.materialTypeFieldSpecified;
            }
            set {
                this.materialTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Features")]
        public BagCaseFeatures[] Features {
            get {
                return this.featuresField;
            }
            set {
                this.featuresField = value;
            }
        }

        /// <remarks/>
        public BagCaseSpecificUses SpecificUses {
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class Binocular {
        
        private BinocularBinocularType binocularTypeField;

        private bool binocularTypeFieldSpecified;

        private string focusTypeField;

        private string prismTypeField;

        private LengthDimension objectiveLensDiameterField;

        private LengthDimension exitPupilDiameterField;

        private LengthDimension fieldOfViewField;

        private DegreeDimension apparentAngleOfViewField;

        private DegreeDimension realAngleOfViewField;

        private LengthDimension eyeReliefField;

        private string diopterAdjustmentRangeField;

        private string coatingField;

        private string eyepieceLensConstructionField;

        private string objectiveLensConstructionField;

        private bool tripodReadyField;

        private bool tripodReadyFieldSpecified;

        private BinocularFeatures[] featuresField;

        private ZoomDimension magnificationField;

        private BinocularSpecificUses specificUsesField;

        private bool specificUsesFieldSpecified;

        /// <remarks/>
        public BinocularBinocularType BinocularType {
            get {
                return this.binocularTypeField;
            }
            set {
                this.binocularTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BinocularTypeSpecified {
            get {
                return this.binocularTypeFieldSpecified;
            }
            set {
                this.binocularTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string FocusType {
            get {
                return this.focusTypeField;
            }
            set {
                this.focusTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string PrismType {
            get {
                return this.prismTypeField;
            }
            set {
                this.prismTypeField = value;
            }
        }

        /// <remarks/>
        public LengthDimension ObjectiveLensDiameter {
            get {
                return this.objectiveLensDiameterField;
            }
            set {
                this.objectiveLensDiameterField = value;
            }
        }

        /// <remarks/>
        public LengthDimension ExitPupilDiameter {
            get {
                return this.exitPupilDiameterField;
            }
            set {
                this.exitPupilDiameterField = value;
            }
        }

        /// <remarks/>
        public LengthDimension FieldOfView {
            get {
                return this.fieldOfViewField;
            }
            set {
                this.fieldOfViewField = value;
            }
        }

        /// <remarks/>
        public DegreeDimension ApparentAngleOfView {
            get {
                return this.apparentAngleOfViewField;
            }
            set {
                this.apparentAngleOfViewField = value;
            }
        }

        /// <remarks/>
        public DegreeDimension RealAngleOfView {
            get {
                return this.realAngleOfViewField;
            }
            set {
                this.realAngleOfViewField = value;
            }
        }

        /// <remarks/>
        public LengthDimension EyeRelief {
            get {
                return this.eyeReliefField;
            }
            set {
                this.eyeReliefField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string DiopterAdjustmentRange {
            get {
                return this.diopterAdjustmentRangeField;
            }
            set {
                this.diopterAdjustmentRangeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Coating {
            get {
                return this.coatingField;
            }
            set {
                this.coatingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string EyepieceLensConstruction {
            get {
                return this.eyepieceLensConstructionField;
            }
            set {
                this.eyepieceLensConstructionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ObjectiveLensConstruction {
            get {
                return this.objectiveLensConstructionField;
            }
            set {
                this.objectiveLensConstructionField = value;
            }
        }

        /// <remarks/>
        public bool TripodReady {
            get {
                return this.tripodReadyField;
            }
            set {
                this.tripodReadyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TripodReadySpecified {
            get {
                return this.tripodReadyFieldSpecified;
            }
            set {
                this.tripodReadyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Features")]
        public BinocularFeatures[] Features {
            get {
                return this.featuresField;
            }
            set {
                this.featuresField = value;
            }
        }

        /// <remarks/>
        public ZoomDimension Magnification {
            get {
                return this.magnificationField;
            }
            set {
                this.magnificationField = value;
            }
        }

        /// <remarks/>
        public BinocularSpecificUses SpecificUses {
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class BlankMedia {
        
        private BlankMediaAnalogFormats analogFormatsField;

        private bool analogFormatsFieldSpecified;

        private BlankMediaDigitalFormats digitalFormatsField;

        private bool digitalFormatsFieldSpecified;

        private BlankMediaMotionFilmFormats motionFilmFormatsField;

        private bool motionFilmFormatsFieldSpecified;

        private BlankMediaMediaColor mediaColorField;

        private bool mediaColorFieldSpecified;

        private string countField;

        /// <remarks/>
        public BlankMediaAnalogFormats AnalogFormats {
            get {
                return this.analogFormatsField;
            }
            set {
                this.analogFormatsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnalogFormatsSpecified {
            get {
                return this.analogFormatsFieldSpecified;
            }
            set {
                this.analogFormatsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public BlankMediaDigitalFormats DigitalFormats {
            get {
                return this.digitalFormatsField;
            }
            set {
                this.digitalFormatsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DigitalFormatsSpecified {
            get {
                return this.digitalFormatsFieldSpecified;
            }
            set {
                this.digitalFormatsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public BlankMediaMotionFilmFormats MotionFilmFormats {
            get {
                return this.motionFilmFormatsField;
            }
            set {
                this.motionFilmFormatsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MotionFilmFormatsSpecified {
            get {
                return this.motionFilmFormatsFieldSpecified;
            }
            set {
                this.motionFilmFormatsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public BlankMediaMediaColor MediaColor {
            get {
                return this.mediaColorField;
            }
            set {
                this.mediaColorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MediaColorSpecified {
            get {
                return this.mediaColorFieldSpecified;
            }
            set {
                this.mediaColorFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
    }
}
