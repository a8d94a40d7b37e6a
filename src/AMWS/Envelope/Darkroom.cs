namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Darkroom {
        
        private DarkroomChemicals chemicalsField;
        
        private bool chemicalsFieldSpecified;
        
        private DarkroomEnlargers enlargersField;
        
        private bool enlargersFieldSpecified;
        
        private DarkroomEasels easelsField;
        
        private bool easelsFieldSpecified;
        
        private DarkroomEnlargingHeadAndAccessories enlargingHeadAndAccessoriesField;
        
        private bool enlargingHeadAndAccessoriesFieldSpecified;
        
        private DarkroomOtherEnlargerAccessories otherEnlargerAccessoriesField;
        
        private bool otherEnlargerAccessoriesFieldSpecified;
        
        private DarkroomAnalyzersAndExposureMeters analyzersAndExposureMetersField;
        
        private bool analyzersAndExposureMetersFieldSpecified;
        
        private DarkroomSafelightsAndAccessories safelightsAndAccessoriesField;
        
        private bool safelightsAndAccessoriesFieldSpecified;
        
        private DarkroomAirRegulators airRegulatorsField;
        
        private bool airRegulatorsFieldSpecified;
        
        private DarkroomWaterControlsAndFilters waterControlsAndFiltersField;
        
        private bool waterControlsAndFiltersFieldSpecified;
        
        private DarkroomSinksAndAccessories sinksAndAccessoriesField;
        
        private bool sinksAndAccessoriesFieldSpecified;
        
        private DarkroomMixingEquipment mixingEquipmentField;
        
        private bool mixingEquipmentFieldSpecified;
        
        private DarkroomGeneralDevelopingAndProcessingSupplies generalDevelopingAndProcessingSuppliesField;
        
        private bool generalDevelopingAndProcessingSuppliesFieldSpecified;
        
        private DarkroomFilmProcessingSupplies filmProcessingSuppliesField;
        
        private bool filmProcessingSuppliesFieldSpecified;
        
        private DarkroomPaperProcessingSupplies paperProcessingSuppliesField;
        
        private bool paperProcessingSuppliesFieldSpecified;
        
        private DarkroomTabletopProcessingSupplies tabletopProcessingSuppliesField;
        
        private bool tabletopProcessingSuppliesFieldSpecified;
        
        public DarkroomChemicals Chemicals {
            get {
                return this.chemicalsField;
            }
            set {
                this.chemicalsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChemicalsSpecified {
            get {
                return this.chemicalsFieldSpecified;
            }
            set {
                this.chemicalsFieldSpecified = value;
            }
        }
        
        public DarkroomEnlargers Enlargers {
            get {
                return this.enlargersField;
            }
            set {
                this.enlargersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnlargersSpecified {
            get {
                return this.enlargersFieldSpecified;
            }
            set {
                this.enlargersFieldSpecified = value;
            }
        }
        
        public DarkroomEasels Easels {
            get {
                return this.easelsField;
            }
            set {
                this.easelsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EaselsSpecified {
            get {
                return this.easelsFieldSpecified;
            }
            set {
                this.easelsFieldSpecified = value;
            }
        }
        
        public DarkroomEnlargingHeadAndAccessories EnlargingHeadAndAccessories {
            get {
                return this.enlargingHeadAndAccessoriesField;
            }
            set {
                this.enlargingHeadAndAccessoriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnlargingHeadAndAccessoriesSpecified {
            get {
                return this.enlargingHeadAndAccessoriesFieldSpecified;
            }
            set {
                this.enlargingHeadAndAccessoriesFieldSpecified = value;
            }
        }
        
        public DarkroomOtherEnlargerAccessories OtherEnlargerAccessories {
            get {
                return this.otherEnlargerAccessoriesField;
            }
            set {
                this.otherEnlargerAccessoriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OtherEnlargerAccessoriesSpecified {
            get {
                return this.otherEnlargerAccessoriesFieldSpecified;
            }
            set {
                this.otherEnlargerAccessoriesFieldSpecified = value;
            }
        }
        
        public DarkroomAnalyzersAndExposureMeters AnalyzersAndExposureMeters {
            get {
                return this.analyzersAndExposureMetersField;
            }
            set {
                this.analyzersAndExposureMetersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnalyzersAndExposureMetersSpecified {
            get {
                return this.analyzersAndExposureMetersFieldSpecified;
            }
            set {
                this.analyzersAndExposureMetersFieldSpecified = value;
            }
        }
        
        public DarkroomSafelightsAndAccessories SafelightsAndAccessories {
            get {
                return this.safelightsAndAccessoriesField;
            }
            set {
                this.safelightsAndAccessoriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SafelightsAndAccessoriesSpecified {
            get {
                return this.safelightsAndAccessoriesFieldSpecified;
            }
            set {
                this.safelightsAndAccessoriesFieldSpecified = value;
            }
        }
        
        public DarkroomAirRegulators AirRegulators {
            get {
                return this.airRegulatorsField;
            }
            set {
                this.airRegulatorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AirRegulatorsSpecified {
            get {
                return this.airRegulatorsFieldSpecified;
            }
            set {
                this.airRegulatorsFieldSpecified = value;
            }
        }
        
        public DarkroomWaterControlsAndFilters WaterControlsAndFilters {
            get {
                return this.waterControlsAndFiltersField;
            }
            set {
                this.waterControlsAndFiltersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WaterControlsAndFiltersSpecified {
            get {
                return this.waterControlsAndFiltersFieldSpecified;
            }
            set {
                this.waterControlsAndFiltersFieldSpecified = value;
            }
        }
        
        public DarkroomSinksAndAccessories SinksAndAccessories {
            get {
                return this.sinksAndAccessoriesField;
            }
            set {
                this.sinksAndAccessoriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SinksAndAccessoriesSpecified {
            get {
                return this.sinksAndAccessoriesFieldSpecified;
            }
            set {
                this.sinksAndAccessoriesFieldSpecified = value;
            }
        }
        
        public DarkroomMixingEquipment MixingEquipment {
            get {
                return this.mixingEquipmentField;
            }
            set {
                this.mixingEquipmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MixingEquipmentSpecified {
            get {
                return this.mixingEquipmentFieldSpecified;
            }
            set {
                this.mixingEquipmentFieldSpecified = value;
            }
        }
        
        public DarkroomGeneralDevelopingAndProcessingSupplies GeneralDevelopingAndProcessingSupplies {
            get {
                return this.generalDevelopingAndProcessingSuppliesField;
            }
            set {
                this.generalDevelopingAndProcessingSuppliesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GeneralDevelopingAndProcessingSuppliesSpecified {
            get {
                return this.generalDevelopingAndProcessingSuppliesFieldSpecified;
            }
            set {
                this.generalDevelopingAndProcessingSuppliesFieldSpecified = value;
            }
        }
        
        public DarkroomFilmProcessingSupplies FilmProcessingSupplies {
            get {
                return this.filmProcessingSuppliesField;
            }
            set {
                this.filmProcessingSuppliesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilmProcessingSuppliesSpecified {
            get {
                return this.filmProcessingSuppliesFieldSpecified;
            }
            set {
                this.filmProcessingSuppliesFieldSpecified = value;
            }
        }
        
        public DarkroomPaperProcessingSupplies PaperProcessingSupplies {
            get {
                return this.paperProcessingSuppliesField;
            }
            set {
                this.paperProcessingSuppliesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaperProcessingSuppliesSpecified {
            get {
                return this.paperProcessingSuppliesFieldSpecified;
            }
            set {
                this.paperProcessingSuppliesFieldSpecified = value;
            }
        }
        
        public DarkroomTabletopProcessingSupplies TabletopProcessingSupplies {
            get {
                return this.tabletopProcessingSuppliesField;
            }
            set {
                this.tabletopProcessingSuppliesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TabletopProcessingSuppliesSpecified {
            get {
                return this.tabletopProcessingSuppliesFieldSpecified;
            }
            set {
                this.tabletopProcessingSuppliesFieldSpecified = value;
            }
        }
    }
}
