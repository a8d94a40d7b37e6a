namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum BuyerPriceComponentType {
        
        /// <remarks/>
        Principal,
        
        /// <remarks/>
        Shipping,
        
        /// <remarks/>
        CODFee,
        
        /// <remarks/>
        Tax,
        
        /// <remarks/>
        ShippingTax,
        
        /// <remarks/>
        RestockingFee,
        
        /// <remarks/>
        RestockingFeeTax,
        
        /// <remarks/>
        GiftWrap,
        
        /// <remarks/>
        GiftWrapTax,
        
        /// <remarks/>
        Surcharge,
        
        /// <remarks/>
        ReturnShipping,
        
        /// <remarks/>
        Goodwill,
        
        /// <remarks/>
        ExportCharge,
        
        /// <remarks/>
        COD,
        
        /// <remarks/>
        CODTax,
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        FreeReplacementReturnShipping,
    }
}
