/*
 * Tests the Amazon channel of the converter. Each test builds an AMTU-style folder tree under the
 * environment folder, registers it as AmtuBaseDir, and then either drops report files into it or
 * reads the feeds written there. Order reports in "reports" must become Beleg objects and be
 * renamed with ".fin". Article lists must become three feed files in "outgoing", and processing
 * reports must become log lines. Status must depend both on a running process with the AMTU name
 * and on the full folder set. The helpers and the two XML constants are internal so that
 * FormMainTests can reuse them for its end-to-end transfer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using log4net;
using log4net.Appender;
using log4net.Core;
using WelviTix.Daten;
using WelviTix.Konverter;
using Xunit;

namespace WelviTix.Tests
{
    public class AmazonTests
    {
        /// <summary>
        /// These six subfolders are created under production. StatusPrueftAmtuProzessUndOrdner
        /// keeps only the first five, without "temp", to build an incomplete tree.
        /// </summary>
        private static readonly string[] AmtuOrdner = { "failed", "outgoing", "processingreports", "reports", "sent", "temp" };

        /// <summary>legt den AMTU-Ordnerbaum an und gibt das Basisverzeichnis zurück</summary>
        internal static string AmtuBaum(Umgebung u, params string[] arrOrdner)
        {
            // The folders go under basis/production, but AmtuBaseDir is set to the basis itself,
            // so the code under test must find "production" below the configured directory.
            string strBasis = Path.Combine(u.Ordner, "amtu");
            foreach (string strOrdner in arrOrdner)
            {
                Directory.CreateDirectory(Path.Combine(strBasis, "production", strOrdner));
            }
            u.Optionen("AmtuBaseDir", strBasis);
            return strBasis;
        }

        /// <summary>startet eine Kopie von sleep unter dem Namen des AMTU-Prozesses</summary>
        internal static Process AmtuStarten(Umgebung u)
        {
            // Copying /bin/sleep under the daemon name gives a process-name check a live process
            // called amtu_daemon_w. This ties the test to a Unix host with /bin/sleep and chmod.
            // The argument 60 keeps the process alive for up to a minute, and callers kill it in
            // finally.
            string strProgramm = Path.Combine(u.Ordner, "amtu_daemon_w");
            File.Copy("/bin/sleep", strProgramm);
            Process.Start("chmod", "+x " + strProgramm).WaitForExit();
            Process amtu = Process.Start(strProgramm, "60");
            // bis der Prozess seinen Namen trägt (nach exec)
            for (int i = 0; i < 50 && Process.GetProcessById(amtu.Id).ProcessName != "amtu_daemon_w"; i++)
            {
                // The loop polls at most 50 times at 100 ms, about five seconds. If the name never
                // appears, the process is returned anyway and the test's own assertion fails
                // later.
                System.Threading.Thread.Sleep(100);
            }
            return amtu;
        }

        /// <summary>
        /// This report holds two orders. The first has billing and shipping addresses and two
        /// items: one with principal, shipping and tax, one with principal and shipping. The second
        /// order has no billing address and one item with only a principal. Callers rely on
        /// "&lt;MessageID&gt;1&lt;/MessageID&gt;" and "&lt;MessageID&gt;2&lt;/MessageID&gt;" each
        /// occurring exactly once, and on the text being longer than 500 characters.
        /// </summary>
        internal const string Bestellbericht =
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?><AmazonEnvelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:noNamespaceSchemaLocation=\"amzn-envelope.xsd\">" +
            "<Header><DocumentVersion>1.01</DocumentVersion><MerchantIdentifier>M_TEST</MerchantIdentifier></Header><MessageType>OrderReport</MessageType>" +
            "<Message><MessageID>1</MessageID><OrderReport><AmazonOrderID>302-1</AmazonOrderID><AmazonSessionID>302-9</AmazonSessionID><OrderDate>2026-12-01T10:00:00</OrderDate>" +
            "<BillingData><BuyerEmailAddress>anna@example.org</BuyerEmailAddress><BuyerName>Anna Muster</BuyerName><BuyerPhoneNumber>030 1234</BuyerPhoneNumber>" +
            "<Address><Name>Anna Muster</Name><AddressFieldOne>Weg 1</AddressFieldOne><City>Berlin</City><PostalCode>10115</PostalCode><CountryCode>DE</CountryCode></Address></BillingData>" +
            "<FulfillmentData><FulfillmentMethod>Ship</FulfillmentMethod><Address><Name>Anna Lager</Name><AddressFieldOne>Hof 2</AddressFieldOne><City>Potsdam</City><PostalCode>14467</PostalCode><CountryCode>DE</CountryCode><PhoneNumber>1</PhoneNumber></Address></FulfillmentData>" +
            "<Item><AmazonOrderItemCode>11</AmazonOrderItemCode><SKU>A1</SKU><Title>Apfel</Title><Quantity>3</Quantity><ItemPrice>" +
            "<Component><Type>Principal</Type><Amount currency=\"EUR\">30.00</Amount></Component><Component><Type>Shipping</Type><Amount currency=\"EUR\">4.90</Amount></Component>" +
            "<Component><Type>Tax</Type><Amount currency=\"EUR\">4.79</Amount></Component></ItemPrice></Item>" +
            "<Item><AmazonOrderItemCode>12</AmazonOrderItemCode><SKU>B2</SKU><Title>Birne</Title><Quantity>1</Quantity><ItemPrice>" +
            "<Component><Type>Principal</Type><Amount currency=\"EUR\">5.00</Amount></Component><Component><Type>Shipping</Type><Amount currency=\"EUR\">2.00</Amount></Component></ItemPrice></Item>" +
            "</OrderReport></Message>" +
            "<Message><MessageID>2</MessageID><OrderReport><AmazonOrderID>302-2</AmazonOrderID><OrderDate>2026-12-02T11:00:00</OrderDate>" +
            "<BillingData><BuyerEmailAddress>bernd@example.org</BuyerEmailAddress><BuyerName>Bernd Beispiel</BuyerName><BuyerPhoneNumber>040 99</BuyerPhoneNumber></BillingData>" +
            "<FulfillmentData><Address><Name>Bernd Beispiel</Name><AddressFieldOne>Kai 3</AddressFieldOne><City>Hamburg</City><PostalCode>20095</PostalCode><CountryCode>DE</CountryCode></Address></FulfillmentData>" +
            "<Item><SKU>A1</SKU><Title>Apfel</Title><Quantity>2</Quantity><ItemPrice><Component><Type>Principal</Type><Amount currency=\"EUR\">20.00</Amount></Component></ItemPrice></Item>" +
            "</OrderReport></Message></AmazonEnvelope>";

        [Fact]
        public void BestellberichtWirdZuBelegen()
        {
            using (Umgebung u = new Umgebung())
            {
                string strBasis = AmtuBaum(u, AmtuOrdner);
                // Options are given as name-value pairs. Price group 1 must come out as "G1" on
                // the Beleg. Buyer email and phone go into the fields EMail and Telefon of the
                // "Frei" data. Shipping is booked as an extra position with article number
                // VERSAND.
                u.Optionen("SelectlinePreisgruppe", "1", "AmazonEmail", "EMail", "AmazonPhoneNumber", "Telefon", "BelegVersandartikel", "VERSAND");
                string strBericht = Path.Combine(strBasis, "production", "reports", "bericht.xml");
                File.WriteAllText(strBericht, Bestellbericht);
                AmazonKonverter konverter = new AmazonKonverter();
                konverter.Amazon = FormMain.NeuesAmazon();

                List<Beleg> belege = konverter.Beleg();

                Assert.Equal(2, belege.Count);
                Beleg beleg = belege[0];
                Assert.Equal("302-1", beleg.Id);
                Assert.Equal(new DateTime(2026, 12, 1), beleg.Datum.Date);
                Assert.Equal("G1", beleg.Preisgruppe);
                Assert.Equal("anna@example.org", beleg.GetDaten("Frei").Inhalt["EMail"]);
                Assert.Equal("030 1234", beleg.GetDaten("Frei").Inhalt["Telefon"]);
                Assert.Equal("Weg 1", beleg.GetAdresse("R").Inhalt["Strasse"]);
                Assert.Equal("Anna Lager", beleg.GetAdresse("L").Inhalt["Name"]);
                // There are two item positions plus one shipping position appended last.
                Assert.Equal(3, beleg.Positionen.Count);
                Position apfel = (Position)beleg.Positionen[0];
                Assert.Equal("A1", apfel.Inhalt["Nummer"]);
                // The unit price is Principal divided by Quantity, 30.00 / 3 = 10, while
                // Gesamtpreis keeps the 30. Both are compared as boxed decimals, so they must be
                // stored as decimal.
                Assert.Equal(10m, apfel.Inhalt["Preis"]);
                Assert.Equal(30m, apfel.Inhalt["Gesamtpreis"]);
                Position versand = (Position)beleg.Positionen[2];
                Assert.Equal("VERSAND", versand.Inhalt["Nummer"]);
                // The shipping position sums the Shipping components of both items, 4.90 + 2.00 =
                // 6.90. The cast requires this price to be boxed as double, unlike the item prices
                // above, so it is compared to six decimal places.
                Assert.Equal(6.9, (double)versand.Inhalt["Preis"], 6);
                // The second order has no billing address, yet an R address still exists and only
                // its street is null.
                Assert.Null(belege[1].GetAdresse("R").Inhalt["Strasse"]);
                // That order has no Shipping component, but a shipping position with price 0.0 is
                // still added after its single item.
                Assert.Equal(0.0, (double)((Position)belege[1].Positionen[1]).Inhalt["Preis"]);
                // A report that was read is renamed by appending ".fin", so a later call does not
                // read it again.
                Assert.False(File.Exists(strBericht));
                Assert.True(File.Exists(strBericht + ".fin"));

                // ein nicht lesbarer Bericht danach bringt keine Belege, auch nicht die des vorigen
                string strKaputt = Path.Combine(strBasis, "production", "reports", "kaputt.xml");
                // The first 500 characters cut the XML off mid-document, so the file cannot be
                // parsed.
                File.WriteAllText(strKaputt, Bestellbericht.Substring(0, 500));
                Assert.Empty(konverter.Beleg());
                // An unreadable report is not marked ".fin" but moved under its own name into
                // production/failed.
                Assert.False(File.Exists(strKaputt + ".fin"));
                Assert.True(File.Exists(Path.Combine(strBasis, "production", "failed", "kaputt.xml")));

                // doppelte MessageIDs: der Bericht wird trotzdem ganz gelesen
                File.WriteAllText(Path.Combine(strBasis, "production", "reports", "doppelt.xml"), Bestellbericht.Replace("<MessageID>2</MessageID>", "<MessageID>1</MessageID>"));
                // Both orders still come back when two messages share MessageID 1, so neither
                // message is dropped because of the repeated ID.
                Assert.Equal(2, konverter.Beleg().Count);
            }
        }

        /// <summary>
        /// This builds one article tree. The net price 10 at tax 19 is what the price feed must
        /// turn into 11.90, and the empty Langtext is expected to give a null Description in the
        /// product feed.
        /// </summary>
        private static Daten.Daten NeuerArtikel(string strNummer, string strProduktId, string strKennung)
        {
            Daten.Daten artikel = new Daten.Daten("Artikel");
            artikel.AddAttribut("Nummer", strNummer);
            artikel.AddDaten(new Daten.Daten("ProduktId", strProduktId));
            artikel.AddDaten(new Daten.Daten("Hersteller", "Obsthof"));
            artikel.AddDaten(new Daten.Daten("Steuer", 19.0));
            artikel.AddDaten(new Daten.Daten("Menge", 5.0));
            Daten.Daten text = artikel.AddDaten(new Daten.Daten("Text"));
            text.AddAttribut("Sprache", "de");
            text.AddDaten(new Daten.Daten("Bezeichnung", "Apfel " + strNummer));
            text.AddDaten(new Daten.Daten("Langtext", ""));
            Daten.Daten preis = artikel.AddDaten(new Daten.Daten("Preis"));
            preis.AddAttribut("Kennung", strKennung);
            preis.AddAttribut("Brutto", false);
            preis.AddDaten(new Daten.Daten("Wert", 10.0));
            return artikel;
        }

        [Fact]
        public void ArtikelWerdenZuProduktPreisUndBestandsfeed()
        {
            using (Umgebung u = new Umgebung())
            {
                string strBasis = AmtuBaum(u, AmtuOrdner);
                u.Optionen("SelectlinePreisgruppe", "1", "ProductIdTyp", "EAN", "Waehrung", "EUR");
                string strAusgang = Path.Combine(strBasis, "production", "outgoing");
                AmazonKonverter konverter = new AmazonKonverter();
                konverter.Amazon = FormMain.NeuesAmazon();

                // An empty article list must not create any file in outgoing.
                konverter.Artikel(new List<Daten.Daten>());
                Assert.Empty(Directory.GetFiles(strAusgang));

                // C3 ohne deutschen Text
                List<Daten.Daten> artikelListe = new List<Daten.Daten> { NeuerArtikel("A1", "4001", "G1"), NeuerArtikel("B2", "", "G1"), NeuerArtikel("C3", "4003", "L") };
                artikelListe[2].GetDaten("Text").AddAttribut("Sprache", "en");
                konverter.Artikel(artikelListe);

                // Sorting by path orders the files Inventory, Price, Product, and the indices 0, 1
                // and 2 below rely on that. Only the part of each name up to and including "Feed"
                // is compared, because the rest varies.
                string[] arrDateien = Directory.GetFiles(strAusgang).OrderBy(d => d).ToArray();
                Assert.Equal(new[] { "InventoryFeed", "PriceFeed", "ProductFeed" }, arrDateien.Select(d => Path.GetFileName(d).Substring(0, Path.GetFileName(d).IndexOf("Feed") + 4)).ToArray());
                Assert.All(arrDateien, d => Assert.Contains("xsi:noNamespaceSchemaLocation=\"amzn-envelope.xsd\"", File.ReadAllText(d)));

                Amazon.Amazon lesen = new Amazon.Amazon();
                lesen.Read(arrDateien[2]);
                // Three articles give two product messages, and the second of them carries no
                // title.
                Assert.Equal(2, lesen.Envelope.Message.Length);
                AMWS.Envelope.Product produkt = (AMWS.Envelope.Product)lesen.Envelope.Message[0].Item;
                Assert.Equal("A1", produkt.SKU);
                Assert.Equal(AMWS.Envelope.StandardProductIDType.EAN, produkt.StandardProductID.Type);
                Assert.Equal("4001", produkt.StandardProductID.Value);
                Assert.Equal("Apfel A1", produkt.DescriptionData.Title);
                Assert.Null(produkt.DescriptionData.Description);
                Assert.Equal("Obsthof", produkt.DescriptionData.Manufacturer);
                Assert.Equal("M_WELVITIX", lesen.Envelope.Header.MerchantIdentifier);
                Assert.Null(((AMWS.Envelope.Product)lesen.Envelope.Message[1].Item).DescriptionData.Title);

                lesen.Read(arrDateien[1]);
                Assert.Equal(3, lesen.Envelope.Message.Length);
                AMWS.Envelope.Price preis = (AMWS.Envelope.Price)lesen.Envelope.Message[0].Item;
                // 10 net plus 19 % tax gives 11.90, even though the price attribute Brutto is
                // false.
                Assert.Equal(11.90m, preis.StandardPrice.Value);
                Assert.Equal(AMWS.Envelope.BaseCurrencyCodeWithDefault.EUR, preis.StandardPrice.currency);

                lesen.Read(arrDateien[0]);
                // The price and inventory feeds keep all three articles, unlike the product feed.
                Assert.Equal(3, lesen.Envelope.Message.Length);
                // The stock quantity 5.0 appears in the inventory item as the string "5".
                Assert.Equal("5", ((AMWS.Envelope.Inventory)lesen.Envelope.Message[0].Item).Item);

                // A fresh Amazon object writes a single delete message. Except against the earlier
                // files then leaves exactly the one new file in outgoing.
                Amazon.Amazon loeschen = FormMain.NeuesAmazon();
                loeschen.Envelope.MessageType = AMWS.Envelope.AmazonEnvelopeMessageType.Product;
                loeschen.DelProduct("A1");
                loeschen.Write();
                string strLoeschen = Directory.GetFiles(strAusgang).Except(arrDateien).Single();
                lesen.Read(strLoeschen);
                Assert.Equal(AMWS.Envelope.AmazonEnvelopeMessageOperationType.Delete, lesen.Envelope.Message[0].OperationType);

                // ohne Ausgangsordner wird kein Feed geschrieben, und der Aufrufer erfährt es
                Directory.Delete(strAusgang, true);
                // Once the outgoing folder is deleted, writing must raise some exception instead
                // of silently doing nothing.
                Assert.ThrowsAny<Exception>(() => konverter.Artikel(artikelListe));
            }
        }

        /// <summary>
        /// This report covers one transaction with 3 messages processed, 2 successful, 1 with
        /// error, 0 with warning, plus one Error result. The log assertions depend on these counts.
        /// </summary>
        internal const string Verarbeitungsbericht =
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?><AmazonEnvelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:noNamespaceSchemaLocation=\"amzn-envelope.xsd\">" +
            "<Header><DocumentVersion>1.02</DocumentVersion><MerchantIdentifier>M_TEST</MerchantIdentifier></Header><MessageType>ProcessingReport</MessageType>" +
            "<Message><MessageID>1</MessageID><ProcessingReport><DocumentTransactionID>4711</DocumentTransactionID><StatusCode>Complete</StatusCode>" +
            "<ProcessingSummary><MessagesProcessed>3</MessagesProcessed><MessagesSuccessful>2</MessagesSuccessful><MessagesWithError>1</MessagesWithError><MessagesWithWarning>0</MessagesWithWarning></ProcessingSummary>" +
            "<Result><MessageID>2</MessageID><ResultCode>Error</ResultCode><ResultMessageCode>8560</ResultMessageCode><ResultDescription>SKU fehlt</ResultDescription></Result>" +
            "</ProcessingReport></Message></AmazonEnvelope>";

        /// <summary>hängt einen MemoryAppender an das Log und gibt ihn zurück</summary>
        internal static MemoryAppender LogMitschneiden()
        {
            MemoryAppender appender = new MemoryAppender();
            // BasicConfigurator attaches the appender at the log4net root, so events from every
            // logger are captured from this call on, but not those logged before it.
            log4net.Config.BasicConfigurator.Configure(appender);
            return appender;
        }

        [Fact]
        public void VerarbeitungsberichtWirdProtokolliert()
        {
            using (Umgebung u = new Umgebung())
            {
                string strBasis = AmtuBaum(u, AmtuOrdner);
                File.WriteAllText(Path.Combine(strBasis, "production", "processingreports", "status.xml"), Verarbeitungsbericht);
                MemoryAppender log = LogMitschneiden();
                AmazonKonverter konverter = new AmazonKonverter();
                konverter.Amazon = FormMain.NeuesAmazon();

                konverter.Report();

                // Each event is flattened to its level and rendered text so that whole lines can
                // be compared as strings.
                List<string> zeilen = log.GetEvents().Select(e => e.Level + " " + e.RenderedMessage).ToList();
                Assert.Contains("INFO TransactionID: 4711, MessageID: 1, Status: Complete", zeilen);
                Assert.Contains("INFO Messages processed: 3", zeilen);
                Assert.Contains("INFO Messages successful: 2", zeilen);
                // The error count is logged at ERROR level. A warning count of zero produces no
                // line at all.
                Assert.Contains("ERROR Messages with error: 1", zeilen);
                Assert.DoesNotContain(zeilen, z => z.Contains("Messages with warning"));
            }
        }

        /// <summary>
        /// Process and full tree give true; no process gives false; a tree without "temp" gives
        /// false.
        /// </summary>
        [Theory]
        [InlineData(true, true, true)]
        [InlineData(false, true, false)]
        [InlineData(true, false, false)]
        public void StatusPrueftAmtuProzessUndOrdner(bool boolProzess, bool boolOrdner, bool boolStatus)
        {
            using (Umgebung u = new Umgebung())
            {
                AmtuBaum(u, boolOrdner ? AmtuOrdner : AmtuOrdner.Take(5).ToArray());
                Process amtu = boolProzess ? AmtuStarten(u) : null;
                try
                {
                    Assert.Equal(boolStatus, FormMain.NeuesAmazon().Status());
                }
                finally
                {
                    // The sleep copy is killed and awaited even when the assertion fails, so it
                    // does not keep running for its 60 seconds.
                    if (amtu != null)
                    {
                        amtu.Kill();
                        amtu.WaitForExit();
                    }
                }
            }
        }
    }
}
