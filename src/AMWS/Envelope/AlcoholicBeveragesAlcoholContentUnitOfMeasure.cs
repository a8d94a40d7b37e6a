namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum AlcoholicBeveragesAlcoholContentUnitOfMeasure {
        
        /// <remarks/>
        percent_by_volume,
        
        /// <remarks/>
        percent_by_weight,
        
        /// <remarks/>
        proof,
        
        /// <remarks/>
        unit_of_alcohol,
    }
}
