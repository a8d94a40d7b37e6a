namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum BagCaseMaterialType {
        
        /// <remarks/>
        hard,
        
        /// <remarks/>
        soft,
        
        /// <remarks/>
        air,
        
        /// <remarks/>
        plastic,
        
        /// <remarks/>
        metal,
        
        /// <remarks/>
        cloth,
    }
}
