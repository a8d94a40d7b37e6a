namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum BagCaseSpecificUses {
        
        /// <remarks/>
        travel,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("hiking-and-outdoors")]
        hikingandoutdoors,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("hunting-and-shooting")]
        huntingandshooting,
        
        /// <remarks/>
        sports,
    }
}
