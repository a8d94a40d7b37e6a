namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum AlcoholicBeveragesVariationDataVariationTheme {
        
        /// <remarks/>
        Size,
        
        /// <remarks/>
        Flavor,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Flavor-Size")]
        FlavorSize,
        
        /// <remarks/>
        PatternName,
    }
}
