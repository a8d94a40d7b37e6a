using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace AMWS.Envelope
{
	/// <remarks/>
	[GeneratedCode("xsd", "2.0.50727.42")]
	[Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType=true)]
	[DebuggerStepThrough]
	public class ProcessingReportResult
	{
		
		private string messageIDField;
		
		private ProcessingReportResultResultCode resultCodeField;
		
		private string resultMessageCodeField;
		
		private string resultDescriptionField;
		
		private ProcessingReportResultAdditionalInfo additionalInfoField;

		/// <remarks/>
		[XmlElement(DataType="nonNegativeInteger")]
		public string MessageID
		{
			get
			{
				return this.messageIDField;
			}
			set
			{
				this.messageIDField = value;
			}
		}
		
		/// <remarks/>
		public ProcessingReportResultResultCode ResultCode
		{
			get
			{
				return this.resultCodeField;
			}
			set
			{
				this.resultCodeField = value;
			}
		}
		
		/// <remarks/>
		[XmlElement(DataType="positiveInteger")]
		public string ResultMessageCode
		{
			get
			{
				return this.resultMessageCodeField;
			}
			set
			{
				this.resultMessageCodeField = value;
			}
		}
		
		/// <remarks/>
		public string ResultDescription
		{
			get
			{
				return this.resultDescriptionField;
			}
			set
			{
				this.resultDescriptionField = value;
			}
		}
		
		/// <remarks/>
		public ProcessingReportResultAdditionalInfo AdditionalInfo
		{
			get
			{
				return this.additionalInfoField;
			}
			set
			{
				this.additionalInfoField = value;
			}
		}
	}

	/// <remarks/>
	[GeneratedCode("xsd", "2.0.50727.42")]
    [Serializable]
	[DesignerCategory("code")]
	[XmlType(AnonymousType=true)]
	[DebuggerStepThrough]
	public class AmazonEnvelopeMessage
	{
		
		private string messageIDField;
		
		private AmazonEnvelopeMessageOperationType operationTypeField;

		private bool operationTypeFieldSpecified;
		
		private object itemField;

		/// <remarks/>
		[XmlElement(DataType="positiveInteger")]
		public string MessageID
		{
			get
			{
				return this.messageIDField;
			}
			set
			{
				this.messageIDField = value;
			}
		}
		
		/// <remarks/>
		public AmazonEnvelopeMessageOperationType OperationType
		{
			get
			{
				return this.operationTypeField;
			}
			set
			{
				this.operationTypeField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore]
		public bool OperationTypeSpecified
		{
			get
			{
				return this.operationTypeFieldSpecified;
			}
			set
			{
				this.operationTypeFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[XmlElement("OrderAcknowledgement", typeof(OrderAcknowledgement))]
		[XmlElement("OrderFulfillment", typeof(OrderFulfillment))]
		[XmlElement("OrderReport", typeof(OrderReport))]
		[XmlElement("Relationship", typeof(Relationship))]
		[XmlElement("Inventory", typeof(Inventory))]
		[XmlElement("Listings", typeof(Listings))]
		[XmlElement("OrderAdjustment", typeof(OrderAdjustment))]
		[XmlElement("Price", typeof(Price))]
		[XmlElement("ProductImage", typeof(ProductImage))]
		[XmlElement("Override", typeof(Override))]
		[XmlElement("FulfillmentCenter", typeof(FulfillmentCenter))]
		[XmlElement("ProcessingReport", typeof(ProcessingReport))]
		[XmlElement("Product", typeof(Product))]
		public object Item
		{
			get
			{
				return this.itemField;
			}
			set
			{
				this.itemField = value;
			}
		}
	}
}
