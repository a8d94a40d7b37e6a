namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum BBFCRatingType {
        
        /// <remarks/>
        ages_12_and_over,
        
        /// <remarks/>
        ages_15_and_over,
        
        /// <remarks/>
        ages_18_and_over,
        
        /// <remarks/>
        exempt,
        
        /// <remarks/>
        parental_guidance,
        
        /// <remarks/>
        to_be_announced,
        
        /// <remarks/>
        universal_childrens,
    }
}
