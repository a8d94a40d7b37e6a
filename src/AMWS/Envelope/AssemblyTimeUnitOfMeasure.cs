namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum AssemblyTimeUnitOfMeasure {
        
        /// <remarks/>
        minutes,
        
        /// <remarks/>
        hours,
        
        /// <remarks/>
        days,
        
        /// <remarks/>
        weeks,
        
        /// <remarks/>
        months,
        
        /// <remarks/>
        years,
    }
}
