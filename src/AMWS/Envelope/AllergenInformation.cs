namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum AllergenInformation {
        
        /// <remarks/>
        barley,
        
        /// <remarks/>
        celery,
        
        /// <remarks/>
        dairy,
        
        /// <remarks/>
        dairy_free,
        
        /// <remarks/>
        egg_free,
        
        /// <remarks/>
        eggs,
        
        /// <remarks/>
        fish,
        
        /// <remarks/>
        fish_free,
        
        /// <remarks/>
        gluten,
        
        /// <remarks/>
        gluten_free,
        
        /// <remarks/>
        peanut_free,
        
        /// <remarks/>
        peanuts,
        
        /// <remarks/>
        sesame_seeds,
        
        /// <remarks/>
        shellfish,
        
        /// <remarks/>
        shellfish_free,
        
        /// <remarks/>
        soy,
        
        /// <remarks/>
        soy_free,
        
        /// <remarks/>
        tree_nut_free,
        
        /// <remarks/>
        tree_nuts,
    }
}
