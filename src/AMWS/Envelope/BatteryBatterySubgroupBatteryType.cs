namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum BatteryBatterySubgroupBatteryType {
        
        /// <remarks/>
        battery_type_9v,
        
        /// <remarks/>
        battery_type_a,
        
        /// <remarks/>
        battery_type_aa,
        
        /// <remarks/>
        battery_type_aaa,
        
        /// <remarks/>
        battery_type_c,
        
        /// <remarks/>
        battery_type_cr123a,
        
        /// <remarks/>
        battery_type_cr2,
        
        /// <remarks/>
        battery_type_cr5,
        
        /// <remarks/>
        battery_type_d,
        
        /// <remarks/>
        battery_type_lithium_ion,
        
        /// <remarks/>
        battery_type_p76,
        
        /// <remarks/>
        battery_type_product_specific,
    }
}
