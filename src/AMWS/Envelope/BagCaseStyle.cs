namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum BagCaseStyle {
        
        /// <remarks/>
        backpacks,
        
        /// <remarks/>
        beltpacks,
        
        /// <remarks/>
        briefcases,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("holster-style-cases")]
        holsterstylecases,
        
        /// <remarks/>
        portfolios,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("print-cases")]
        printcases,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("roller-cases")]
        rollercases,
        
        /// <remarks/>
        vests,
        
        /// <remarks/>
        wraps,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("waist-style-cases")]
        waiststylecases,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("compact-cases")]
        compactcases,
        
        /// <remarks/>
        pouches,
    }
}
