/*
 * Converts between the merchandise system's data objects and marketplace envelopes in both
 * directions. Beleg pulls order envelopes from the Amazon object and turns each OrderReport
 * message into a Beleg with free data, addresses, item positions and an optional shipping
 * position. Report pulls status envelopes and logs their processing summaries. Artikel keeps the
 * article list in a field, then runs the product, price and inventory feeds in that order; each
 * feed sets the envelope's message type, adds one entry per article and calls Write. The Amazon
 * property must be set before any of these calls.
 */
using System;
using System.Collections.Generic;
using log4net;
using WelviTix.Daten;
using WelviTix.Amazon;

namespace WelviTix.Konverter
{
    public class AmazonKonverter : Konverter
    {
		/// <summary>
		/// Set by Artikel and read by all three feeds, so the feeds only work after Artikel has
		/// stored a list.
		/// </summary>
		private List<Daten.Daten> artikelListe;
		private Amazon.Amazon amazon;

		public AmazonKonverter()
        {
        }

		/// <summary>
		/// Write-only; until it is assigned, every method that touches amazon throws
		/// NullReferenceException.
		/// </summary>
		public Amazon.Amazon Amazon
		{
			set { amazon = value; }
		}

		public List<Beleg> Beleg()
		{
			List<Beleg> belegListe = new List<Beleg>();
			// The loop runs until GetOrder returns zero or less, and envelopes whose message type
			// is not OrderReport are skipped.
			while (amazon.GetOrder() > 0)
			{
				if (amazon.Envelope.MessageType == AMWS.Envelope.AmazonEnvelopeMessageType.OrderReport)
				{
					foreach (AMWS.Envelope.AmazonEnvelopeMessage msg in amazon.Envelope.Message)
					{
						// The cast assumes every message in an OrderReport envelope carries an
						// OrderReport, and any other item type throws InvalidCastException.
						AMWS.Envelope.OrderReport order = (AMWS.Envelope.OrderReport)msg.Item;
						Beleg beleg = new Beleg();
						beleg.Id = order.AmazonOrderID;
						beleg.Datum = order.OrderDate;
						string preisgruppe = Option.GetOption("SelectlinePreisgruppe");
						// The option value "L" is kept as it is, while any other value gets a "G"
						// prefix, so "3" becomes "G3"; PriceFeed applies the same rule.
						beleg.Preisgruppe = (preisgruppe == "L" ? preisgruppe : "G" + preisgruppe);
						beleg.Preistyp = "B";
						string name = "";
						Daten.Daten daten = beleg.AddDaten("Frei");
						// The option holds the key name under which the value is stored in the
						// Frei data, and an empty option leaves that field out.
						if ((name = Option.GetOption("AmazonEmail")) != String.Empty)
						{
							daten.Inhalt.Add(name, order.BillingData.BuyerEmailAddress);
						}
						if ((name = Option.GetOption("AmazonPhoneNumber")) != String.Empty)
						{
							daten.Inhalt.Add(name, order.BillingData.BuyerPhoneNumber);
						}
						// The billing address always gets Name, but gets the street and place
						// fields only when BillingData.Address is present.
						Adresse adresse = beleg.AddAdresse("R");
						adresse.Inhalt.Add("Name", order.BillingData.BuyerName);
                        AMWS.Envelope.AddressType address = order.BillingData.Address;
						if (address != null)
						{
							adresse.Inhalt.Add("Strasse", address.AddressFieldOne);
							adresse.Inhalt.Add("Ort", address.City);
							adresse.Inhalt.Add("Plz", address.PostalCode);
							adresse.Inhalt.Add("Land", address.CountryCode);
						}
                        AMWS.Envelope.AddressType fulfillment = order.FulfillmentData.Address;
						if (fulfillment != null)
						{
							// A delivery address is added only when the fulfillment address
							// exists.
							adresse = beleg.AddAdresse("L");
							adresse.Inhalt.Add("Name", fulfillment.Name);
							adresse.Inhalt.Add("Strasse", fulfillment.AddressFieldOne);
							adresse.Inhalt.Add("Ort", fulfillment.City);
							adresse.Inhalt.Add("Plz", fulfillment.PostalCode);
							adresse.Inhalt.Add("Land", fulfillment.CountryCode);
						}
						// Reset for each order, so shipping sums only this order's Shipping
						// components across all of its items.
						double shipping = 0;
						foreach (AMWS.Envelope.OrderReportItem item in order.Item)
						{
							Position position = beleg.AddPosition();
							position.Inhalt.Add("Nummer", item.SKU);
							position.Inhalt.Add("Menge", item.Quantity);
							position.Inhalt.Add("Bezeichnung", item.Title);
							foreach (AMWS.Envelope.BuyerPriceComponent itemPrice in item.ItemPrice)
							{
								if (itemPrice.Type == AMWS.Envelope.BuyerPriceComponentType.Principal)
								{
									// The unit price is the principal amount divided by the
									// quantity, so 30.00 for quantity 3 gives 10.00.
									position.Inhalt.Add("Preis", itemPrice.Amount.Value / Convert.ToDecimal(item.Quantity));
									// If adding the total fails, a warning with order, SKU and
									// quantity is logged and conversion goes on with the next
									// price component.
									try
                                    {
										position.Inhalt.Add("Gesamtpreis", itemPrice.Amount.Value);
									} catch
                                    {
                                        log.WarnFormat("Gesamtpreis nicht berechenbar: Order {0}, SKU {1}, Quantity {2}",
                                            order.AmazonOrderID, item.SKU, item.Quantity);
                                    }
								}
								if (itemPrice.Type == AMWS.Envelope.BuyerPriceComponentType.Shipping)
								{
									shipping += Convert.ToDouble(itemPrice.Amount.Value);
								}
							}
						}
						// The shipping position is added whenever the option is set, even if
						// shipping is 0; for example, 4.90 and 2.00 give one position with
						// quantity 1 and price 6.90.
						if (!String.IsNullOrEmpty(Option.GetOption("BelegVersandartikel")))
                        {
							Position position = beleg.AddPosition();
							position.Inhalt.Add("Nummer", Option.GetOption("BelegVersandartikel"));
							position.Inhalt.Add("Menge", 1);
							position.Inhalt.Add("Preis", shipping);
							position.Inhalt.Add("Gesamtpreis", shipping);
						}
						belegListe.Add(beleg);
					}
				}
			}
			return belegListe;
		}

		public void Report()
        {
			while (amazon.GetStatus() > 0)
			{
				if (amazon.Envelope.MessageType == AMWS.Envelope.AmazonEnvelopeMessageType.ProcessingReport)
				{

					foreach (AMWS.Envelope.AmazonEnvelopeMessage msg in amazon.Envelope.Message)
					{
						string id = msg.MessageID;
						AMWS.Envelope.ProcessingReport report = (AMWS.Envelope.ProcessingReport)msg.Item;
						AMWS.Envelope.ProcessingReportProcessingSummary summary = report.ProcessingSummary;
						log.InfoFormat("TransactionID: {0}, MessageID: {1}, Status: {2}", report.DocumentTransactionID, id, report.StatusCode);
						log.InfoFormat("Messages processed: {0}", summary.MessagesProcessed);
						log.InfoFormat("Messages successful: {0}", summary.MessagesSuccessful);
						// Warning and error counts are logged only when they convert to a number
						// above zero.
						if (Convert.ToInt32(summary.MessagesWithWarning) > 0)
						{
							log.WarnFormat("Messages with warning: {0}", summary.MessagesWithWarning);
						}
						if (Convert.ToInt32(summary.MessagesWithError) > 0)
						{
							log.ErrorFormat("Messages with error: {0}", summary.MessagesWithError);
						}
					}
				}
			}
		}

		public void Artikel(List<Daten.Daten> artikelListe)
		{
			// An empty list returns before the field is replaced, so no feed is written.
			if (artikelListe.Count == 0) return;
			this.artikelListe = artikelListe;
			ProductFeed();
            PriceFeed();
            InventoryFeed();
		}

		public void Kunde(Daten.Daten varKunde)
		{
		}

        private void ProductFeed()
        {
			amazon.Envelope.MessageType = AMWS.Envelope.AmazonEnvelopeMessageType.Product;
            foreach (Daten.Daten artikel in artikelListe)
            {
                string nummer = artikel.GetAttribut("Nummer");
                // An article without ProduktId is left out only here, while the price and
                // inventory feeds still include it.
                if (artikel.GetWert("ProduktId") == "")
                {
					log.WarnFormat("Produkt Id fehlt ({0})", nummer);
					continue;
                }
                AMWS.Envelope.Product product = amazon.AddProduct(nummer);
				product.StandardProductID = new AMWS.Envelope.StandardProductID();
				// The option must name a StandardProductIDType member exactly, or Enum.Parse
				// throws ArgumentException.
				product.StandardProductID.Type = (AMWS.Envelope.StandardProductIDType)Enum.Parse(typeof(AMWS.Envelope.StandardProductIDType), Option.GetOption("ProductIdTyp"));
				product.StandardProductID.Value = artikel.GetWert("ProduktId");
				product.ProductTaxCode = "A_GEN_TAX";
                product.DescriptionData = new AMWS.Envelope.ProductDescriptionData();
                AMWS.Envelope.ProductDescriptionData description = product.DescriptionData;
                // Title and description come from the German text data, and empty strings become
                // null through NullIfEmpty; without German text data both stay null.
                description.Title = Funktionen.NullIfEmpty(artikel.GetDaten("Text", "Sprache", "de")?.GetWert("Bezeichnung"));
                description.Description = Funktionen.NullIfEmpty(artikel.GetDaten("Text", "Sprache", "de")?.GetWert("Langtext"));
                description.Manufacturer = Funktionen.NullIfEmpty(artikel.GetWert("Hersteller"));
            }
            amazon.Write();
        }

        public void PriceFeed()
        {
			amazon.Envelope.MessageType = AMWS.Envelope.AmazonEnvelopeMessageType.Price;
			foreach (Daten.Daten artikel in artikelListe)
            {
                string nummer = artikel.GetAttribut("Nummer");
                double steuer = Convert.ToDouble(artikel.GetWert("Steuer"));
                AMWS.Envelope.Price price = amazon.SetPrice(nummer);
                price.StandardPrice = new AMWS.Envelope.OverrideCurrencyAmount();
                price.StandardPrice.currency = (AMWS.Envelope.BaseCurrencyCodeWithDefault)Enum.Parse(typeof(AMWS.Envelope.BaseCurrencyCodeWithDefault), Option.GetOption("Waehrung"));
                string preisgruppe = Option.GetOption("SelectlinePreisgruppe");
                Daten.Daten artPreis = artikel.GetDaten("Preis", "Kennung", (preisgruppe == "L" ? preisgruppe : "G" + preisgruppe));
                if (artPreis != null)
                {
                    double basispreis = Convert.ToDouble(artPreis.GetWert("Wert"));
                    // Adds tax to the base price, so 10.00 with Steuer 19 gives 11.90;
                    // decimal.Round uses its default midpoint-to-even rounding to two places.
                    double verkaufspreis = basispreis * (1 + steuer / 100);
                    price.StandardPrice.Value = decimal.Round(Convert.ToDecimal(verkaufspreis), 2);
                } else
                {
                    // The price entry from SetPrice stays in the feed with a currency but no
                    // value.
                    log.WarnFormat("Preisgruppe nicht vorhanden ({0})", nummer);
                }
            }
            amazon.Write();
        }


        public void InventoryFeed()
        {
			amazon.Envelope.MessageType = AMWS.Envelope.AmazonEnvelopeMessageType.Inventory;
            foreach (Daten.Daten artikel in artikelListe)
            {
                string nummer = artikel.GetAttribut("Nummer");
                AMWS.Envelope.Inventory inventory = amazon.SetInventory(nummer);
                // The stock quantity is passed on as the unread Menge string.
                inventory.Item = artikel.GetWert("Menge");
            }
            amazon.Write();
        }

		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    }
}
