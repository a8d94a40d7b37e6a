/*
 * Tests the Ftp transfer class against a real FtpServer and a one-shot HttpListener, each running
 * locally for a single test. Every test creates an Umgebung for its folder and options, and starts
 * a server whose root is the "ftp" folder inside it, with the subfolders up, down and a third one.
 * The import test puts a plain, a compressed and encrypted, and a broken receipt file into down,
 * runs FormMain.UebertragenElnorex and reads the resulting rows with SelectlineTests.Lesen. The
 * export test builds a file through Xml, uploads it and decodes what arrives in up. The webservice
 * test checks the query string that was sent and the Fehler flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using WelviTix.Konverter;
using WelviTix.Transfer;
using Xunit;

namespace WelviTix.Tests
{
    public class FtpTests
    {
        /// <summary>
        /// Hex key used both as the SyOPSKey option and by Des below, so files encrypted here can
        /// be read by the program and uploads from the program can be decrypted here.
        /// </summary>
        private const string Schluessel = "0123456789ABCDEFFEDCBA987654321089ABCDEF01234567";

        /// <summary>
        /// Builds an Ftp that points at the test server, using the test user and the given password
        /// and Ablage folder; callers vary the password and folder to make Check fail.
        /// </summary>
        private static Ftp NeueVerbindung(FtpServer server, string strPasswort, string strAblage)
        {
            Ftp ftp = new Ftp();
            ftp.Host = "127.0.0.1";
            ftp.Port = server.Port;
            ftp.Benutzer = "welvitix";
            ftp.Passwort = strPasswort;
            ftp.Ablage = strAblage;
            ftp.Closed += (s, e) => { };
            return ftp;
        }

        /// <summary>
        /// Every encryption and decryption in these tests comes from here, so the round trip only
        /// succeeds if the program uses the same key, IV and PKCS7 padding.
        /// </summary>
        private static TripleDESCryptoServiceProvider Des()
        {
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            des.Key = Funktionen.HexStringToBytes(Schluessel);
            des.IV = new byte[8];
            des.Padding = PaddingMode.PKCS7;
            return des;
        }

        /// <summary>
        /// Cases: correct password with all folders sets Aktiv; a wrong password, a third folder
        /// named "anderes" in place of "bilder", or an Ablage pointing at a folder that does not
        /// exist each leave Aktiv false after Check.
        /// </summary>
        [Theory]
        [InlineData("geheim", "bilder", true, true)]
        [InlineData("falsch", "bilder", true, false)]
        [InlineData("geheim", "anderes", true, false)]
        [InlineData("geheim", "bilder", false, false)]
        public void CheckPrueftServerOrdnerUndAblage(string strPasswort, string strDritterOrdner, bool boolAblage, bool boolAktiv)
        {
            // The server is the inner using, so its process is killed before the Umgebung is
            // disposed.
            using (Umgebung u = new Umgebung())
            using (FtpServer server = new FtpServer(Path.Combine(u.Ordner, "ftp"), "up", "down", strDritterOrdner))
            {
                Ftp ftp = NeueVerbindung(server, strPasswort, boolAblage ? u.Ordner : Path.Combine(u.Ordner, "fehlt"));
                ftp.Check();
                Assert.Equal(boolAktiv, ftp.Aktiv);
            }
        }

        [Fact]
        public void UebertragungLiestBelegeEinUndLoeschtSie()
        {
            using (Umgebung u = new Umgebung())
            using (FtpServer server = new FtpServer(Path.Combine(u.Ordner, "ftp"), "up", "down", "bilder"))
            {
                server.Optionen(u);
                // BelegTyp "A" is the receipt type the imported files are stored under; the same
                // key as Des lets the program decrypt beleg2.
                u.Optionen("SyOPSKey", Schluessel, "BelegTyp", "A");
                u.Sql("insert into ART (Artikelnummer, Bezeichnung) values ('A1', 'Apfel');");
                string strDown = Path.Combine(server.Ordner, "down");
                File.WriteAllText(Path.Combine(strDown, "beleg1.xml"), BelegXml("WEB-1", "Muster"));
                // Writes pass through gzip, then the encryptor, then the file, so the file holds
                // encrypted compressed data, matching the ".xml.gz.encrypt" order of its name.
                using (FileStream datei = File.Create(Path.Combine(strDown, "beleg2.xml.gz.encrypt")))
                using (CryptoStream crypt = new CryptoStream(datei, Des().CreateEncryptor(), CryptoStreamMode.Write))
                using (GZipStream gzip = new GZipStream(crypt, CompressionMode.Compress))
                {
                    byte[] inhalt = Encoding.UTF8.GetBytes(BelegXml("WEB-2", "Anders"));
                    gzip.Write(inhalt, 0, inhalt.Length);
                }
                // Invalid date and unclosed elements: this file must fail to import and stay in
                // down.
                File.WriteAllText(Path.Combine(strDown, "kaputt.xml"), "<ElnoRex><Beleg Id=\"WEB-3\" Datum=\"kein Datum\">");

                using (FormMain form = new FormMain())
                {
                    // UebertragenElnorex still returns true even though one of the three files
                    // fails.
                    Assert.True(form.UebertragenElnorex());
                }

                // The two imported files are removed from down, and only the broken one is left.
                Assert.Equal(new[] { "kaputt.xml" }, Array.ConvertAll(Directory.GetFiles(strDown), Path.GetFileName));
                // Sorting by IhrAuftrag puts WEB-1 at index 0 and WEB-2 at index 1.
                List<Dictionary<string, object>> belege = SelectlineTests.Lesen("select * from BELEG order by IhrAuftrag");
                Assert.Equal(2, belege.Count);
                Assert.Equal("WEB-1", belege[0]["IhrAuftrag"]);
                Assert.Equal("Muster", belege[0]["Name"]);
                // Zahlungsbedingung comes from the Zahlung Typ attribute, Preisgruppe "1" from
                // "G1" with the G dropped, and Kopftext from the DatenFrei element.
                Assert.Equal("VK", belege[0]["Zahlungsbedingung"]);
                Assert.Equal("1", belege[0]["Preisgruppe"]);
                Assert.Equal("Hallo", belege[0]["Kopftext"]);
                Assert.Equal(new DateTime(2026, 12, 1), Convert.ToDateTime(belege[0]["IhrAuftragVom"]));
                Assert.Equal("WEB-2", belege[1]["IhrAuftrag"]);
                Assert.Equal("Anders", belege[1]["Name"]);
                // The delivery address (Typ "L") goes into ADRESS under the type "QA" followed by
                // the receipt number.
                Assert.Equal("Lager", SelectlineTests.Lesen("select Name from ADRESS where Adresstyp='QA" + belege[0]["Belegnummer"] + "'")[0]["Name"]);
                Dictionary<string, object> position = SelectlineTests.Lesen("select * from BELEGP where Belegnummer='" + belege[0]["Belegnummer"] + "'")[0];
                Assert.Equal("A1", position["Artikelnummer"]);
                // Gesamtpreis 20 is taken from the XML, matching Menge 2 × Preis 10.00.
                Assert.Equal(20.0, Convert.ToDouble(position["Gesamtpreis"]));
                Assert.Equal("Gravur", position["Postext"]);
            }
        }

        /// <summary>
        /// Builds a complete receipt with a billing address (R), a delivery address (L), a payment,
        /// a header text and one position for article A1 carrying a position text; only the id and
        /// the billing name vary.
        /// </summary>
        private static string BelegXml(string strId, string strName)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><ElnoRex Typ=\"beleg\"><Beleg Id=\"" + strId + "\" Datum=\"2026-12-01\" Preistyp=\"B\" Preisgruppe=\"G1\">" +
                "<Adresse Typ=\"R\"><Name>" + strName + "</Name><Plz>12345</Plz></Adresse><Adresse Typ=\"L\"><Name>Lager</Name></Adresse>" +
                "<Zahlung Typ=\"VK\"><Betrag>20.00</Betrag></Zahlung><DatenFrei><Kopftext>Hallo</Kopftext></DatenFrei>" +
                "<Position><Nummer>A1</Nummer><Menge>2</Menge><Bezeichnung>Apfel</Bezeichnung><Preis>10.00</Preis><Gesamtpreis>20.00</Gesamtpreis>" +
                "<PositionFrei><Postext>Gravur</Postext></PositionFrei></Position></Beleg></ElnoRex>";
        }

        /// <summary>
        /// Cases: an article exported with zip 1 and a key ends up as ".xml.gz.encrypt"; a customer
        /// exported with zip 0 and an empty key stays a plain ".xml".
        /// </summary>
        [Theory]
        [InlineData("artikel", "1", Schluessel, ".xml.gz.encrypt")]
        [InlineData("kunde", "0", "", ".xml")]
        public void ExportWirdGepacktVerschluesseltUndHochgeladen(string strTyp, string strZip, string strSchluessel, string strEndung)
        {
            using (Umgebung u = new Umgebung("-zip=" + strZip))
            using (FtpServer server = new FtpServer(Path.Combine(u.Ordner, "ftp"), "up", "down", "bilder"))
            {
                // The attribute options 7 and 8 become the Nummer of the Sortiment or Kundengruppe
                // element that wraps the exported record.
                u.Optionen("SyOPSKey", strSchluessel, "AttributSortiment", "7", "AttributKundengruppe", "8");
                Daten.Daten daten = new Daten.Daten(strTyp == "artikel" ? "Artikel" : "Kunde");
                daten.AddAttribut("Nummer", "A1");
                daten.AddDaten(new Daten.Daten("Preis", 12.5));
                Xml xml = new Xml();
                xml.Ablage = u.Ordner;
                xml.Datei = strTyp + "_A1.xml";
                Ftp ftp = NeueVerbindung(server, "geheim", u.Ordner);

                if (strTyp == "artikel")
                {
                    xml.Artikel(daten);
                    ftp.PutArtikel(xml.Datei);
                }
                else
                {
                    xml.Kunde(daten);
                    ftp.PutKunde(xml.Datei);
                }

                // After export and upload, xml.Datei carries the final suffix, and the file in up
                // has that same name.
                Assert.Equal(strTyp + "_A1" + strEndung, xml.Datei);
                Stream inhalt = File.OpenRead(Path.Combine(server.Ordner, "up", xml.Datei));
                if (strSchluessel != "")
                {
                    // Reading reverses the writing order: decrypt first, then decompress.
                    inhalt = new GZipStream(new CryptoStream(inhalt, Des().CreateDecryptor(), CryptoStreamMode.Read), CompressionMode.Decompress);
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(inhalt);
                inhalt.Close();
                Assert.Equal(strTyp, doc.DocumentElement.GetAttribute("Typ"));
                // Expected layout: root with Typ, then the group element, then the record with
                // Nummer A1, whose first child holds the price 12.5 written with a dot.
                XmlElement gruppe = (XmlElement)doc.DocumentElement.FirstChild;
                Assert.Equal(strTyp == "artikel" ? "Sortiment" : "Kundengruppe", gruppe.Name);
                Assert.Equal(strTyp == "artikel" ? "7" : "8", gruppe.GetAttribute("Nummer"));
                Assert.Equal("A1", ((XmlElement)gruppe.FirstChild).GetAttribute("Nummer"));
                Assert.Equal("12.5", gruppe.FirstChild.FirstChild.InnerText);
            }
        }

        /// <summary>
        /// Cases: HTTP 200 leaves Fehler false and HTTP 500 sets it.
        /// </summary>
        [Theory]
        [InlineData(200, false)]
        [InlineData(500, true)]
        public void WebserviceMeldetUploadUndFehler(int intStatus, bool boolFehler)
        {
            using (Umgebung u = new Umgebung())
            {
                // FreierPort is reused here only to find a free port for the HTTP listener.
                int intPort = FtpServer.FreierPort();
                HttpListener http = new HttpListener();
                http.Prefixes.Add("http://127.0.0.1:" + intPort + "/");
                http.Start();
                string strAnfrage = null;
                // The thread answers exactly one request, stores its query string and replies with
                // the status under test.
                Thread thread = new Thread(() =>
                {
                    HttpListenerContext context = http.GetContext();
                    strAnfrage = context.Request.Url.Query;
                    context.Response.StatusCode = intStatus;
                    context.Response.Close();
                });
                thread.Start();
                u.Optionen("URLSyAdmin", "http://127.0.0.1:" + intPort + "/syadmin");

                Ftp ftp = new Ftp();
                ftp.Webservice("artikel_A1.xml.gz");
                // Join waits at most 10 s, so the test does not hang if no request arrives;
                // strAnfrage then stays null and the assertion fails.
                thread.Join(10000);
                http.Stop();

                Assert.Equal("?pExtension=welvitix3&pBenutzer=admin&pDatei=artikel_A1.xml.gz&pDebug=0", strAnfrage);
                Assert.Equal(boolFehler, ftp.Fehler);

                // ohne erreichbaren Webservice ebenfalls
                Ftp ohneServer = new Ftp();
                ohneServer.Webservice("artikel_A1.xml.gz");
                Assert.True(ohneServer.Fehler);
            }
        }
    }
}
