namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum AutoPartPulleyType {
        
        /// <remarks/>
        serpentine,
        
        /// <remarks/>
        v_belt,
        
        /// <remarks/>
        dual_v_belt,
    }
}
