namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum BeautyLithiumBatteryPackaging {
        
        /// <remarks/>
        batteries_contained_in_equipment,
        
        /// <remarks/>
        batteries_only,
        
        /// <remarks/>
        batteries_packed_with_equipment,
    }
}
