namespace AMWS.Envelope {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum AmazonEnvelopeMessageType {
        
        /// <remarks/>
        FulfillmentCenter,
        
        /// <remarks/>
        Inventory,
        
        /// <remarks/>
        Listings,
        
        /// <remarks/>
        OrderAcknowledgement,
        
        /// <remarks/>
        OrderAdjustment,
        
        /// <remarks/>
        OrderFulfillment,
        
        /// <remarks/>
        OrderReport,
        
        /// <remarks/>
        Override,
        
        /// <remarks/>
        Price,
        
        /// <remarks/>
        ProcessingReport,
        
        /// <remarks/>
        Product,
        
        /// <remarks/>
        ProductImage,
        
        /// <remarks/>
        Relationship,
        
        /// <remarks/>
        SettlementReport,
    }
}
