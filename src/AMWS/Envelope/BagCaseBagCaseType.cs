namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum BagCaseBagCaseType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("binocular-cases")]
        binocularcases,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("camcorder-cases")]
        camcordercases,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("camera-cases")]
        cameracases,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("combination-cases")]
        combinationcases,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("electronic-equipment-cases")]
        electronicequipmentcases,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("filter-cases")]
        filtercases,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("lens-cases")]
        lenscases,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("lighting-cases")]
        lightingcases,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("projection-cases")]
        projectioncases,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("scope-cases")]
        scopecases,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("stand-cases")]
        standcases,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("system-cases")]
        systemcases,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("telescope-cases")]
        telescopecases,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("tripod-cases")]
        tripodcases,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("light-meter-cases")]
        lightmetercases,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("other-purpose-cases")]
        otherpurposecases,
    }
}
