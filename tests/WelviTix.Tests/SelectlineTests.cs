/*
 * Tests the Selectline class against an SQLite database whose path is given by the XFAKT_DB
 * environment variable. Each test opens an Umgebung, seeds tables through u.Sql and options
 * through u.Optionen, connects through Verbinden the way the program does, and then calls
 * AddBeleg, GetArtikel, GetKunden or the filter methods. Results are read back with Lesen, which
 * opens its own connection each time, so it sees whatever the Selectline connection has already
 * written. One test changes an option between two AddBeleg calls on the same Selectline and
 * expects different results, so the program must read that option on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mono.Data.Sqlite;
using WelviTix.Daten;
using WelviTix.Prozess;
using Xunit;

namespace WelviTix.Tests
{
    public class SelectlineTests
    {
        /// <summary>verbindet Selectline wie der Programmstart</summary>
        internal static Selectline Verbinden()
        {
            Selectline selectline = new Selectline();
            selectline.Kuerzel = Option.GetOption("SelectlineKuerzel");
            selectline.Passwort = Option.GetOption("SelectlinePasswort");
            selectline.Mandant = Option.GetOption("SelectlineMandant");
            selectline.SelectlineVerbinden();
            selectline.SelectlineMandantAuswahl(0);
            return selectline;
        }

        /// <summary>
        /// Shared by FtpTests. Returns every row as a map from column name to value, with database
        /// NULL mapped to C# null; a query with no rows gives an empty list.
        /// </summary>
        internal static List<Dictionary<string, object>> Lesen(string strSql)
        {
            List<Dictionary<string, object>> zeilen = new List<Dictionary<string, object>>();
            using (SqliteConnection con = new SqliteConnection("Data Source=" + Environment.GetEnvironmentVariable("XFAKT_DB")))
            {
                con.Open();
                using (SqliteDataReader r = new SqliteCommand(strSql, con).ExecuteReader())
                {
                    while (r.Read())
                    {
                        Dictionary<string, object> zeile = new Dictionary<string, object>();
                        for (int i = 0; i < r.FieldCount; i++)
                        {
                            // If two columns share a name, the later column overwrites the earlier
                            // one in the row.
                            zeile[r.GetName(i)] = r.IsDBNull(i) ? null : r.GetValue(i);
                        }
                        zeilen.Add(zeile);
                    }
                }
            }
            return zeilen;
        }

        /// <summary>
        /// Builds a type "A" receipt whose R address (name plus Plz 12345) is what customer
        /// detection matches. It has one position per article, so arrArtikel must not be empty,
        /// because Positionen[0] is read at the end. Each position has Menge 2.5, Preis 10, Rabatt
        /// 5 and Gesamtpreis 23.75 = 2.5 × 10 × 0.95. Only the first position gets the text
        /// "Gravur".
        /// </summary>
        private static Beleg NeuerBeleg(string strName, params string[] arrArtikel)
        {
            Beleg beleg = new Beleg();
            beleg.Typ = "A";
            beleg.Id = "WEB-4711";
            beleg.Datum = new DateTime(2026, 12, 1);
            beleg.Preisgruppe = "G3";
            beleg.Preistyp = "B";
            Adresse r = beleg.AddAdresse("R");
            r.Inhalt.Add("Name", strName);
            r.Inhalt.Add("Plz", "12345");
            r.Inhalt.Add("Ort", "Musterstadt");
            Adresse l = beleg.AddAdresse("L");
            l.Inhalt.Add("Name", "Lager Muster");
            l.Inhalt.Add("Strasse", "Hafenweg 2");
            beleg.AddZahlung("VK");
            Daten.Daten frei = beleg.AddDaten("Frei");
            frei.Inhalt.Add("Kopftext", "Danke für Ihre Bestellung");
            frei.Inhalt.Add("Fusstext", "Zahlbar sofort");
            frei.Inhalt.Add("EuroNetto", "12.5");
            // A free-field key with no matching BELEG column, mixed in with the known ones.
            frei.Inhalt.Add("Unbekannt", "x");
            foreach (string strArtikel in arrArtikel)
            {
                Position position = beleg.AddPosition();
                position.Inhalt.Add("Nummer", strArtikel);
                position.Inhalt.Add("Menge", "2.5");
                position.Inhalt.Add("Bezeichnung", "Shoptext " + strArtikel);
                position.Inhalt.Add("Preis", "10.00");
                position.Inhalt.Add("Rabatt", "5");
                position.Inhalt.Add("Gesamtpreis", "23.75");
            }
            ((Position)beleg.Positionen[0]).AddDaten("Frei").Inhalt.Add("Postext", "Gravur");
            return beleg;
        }

        /// <summary>
        /// The name Muster with Plz 12345 matches customer 10001, so no customer is created and the
        /// receipt is assigned to 10001.
        /// </summary>
        [Fact]
        public void AddBelegImportiertBelegMitKundeAdresseUndPositionen()
        {
            using (Umgebung u = new Umgebung())
            {
                u.Sql("insert into KUNDEN (Nummer, Name, Plz) values ('10001', 'Muster', '12345'), ('10002', 'Anders', '99999');" +
                      "insert into ART (Artikelnummer, Bezeichnung) values ('A1', 'Apfel'), ('B2', 'Birne');");
                Selectline selectline = Verbinden();

                Beleg beleg = NeuerBeleg("Muster", "A1", "B2");
                Assert.True(selectline.AddBeleg(beleg));

                Dictionary<string, object> kopf = Assert.Single(Lesen("select * from BELEG"));
                Assert.Equal("A", kopf["Belegtyp"]);
                // AddBeleg assigns beleg.Nummer, which the BELEG row must then match.
                Assert.Equal(beleg.Nummer, kopf["Belegnummer"]);
                Assert.Equal("10001", kopf["Adressnummer"]);
                // Price group "G3" is stored without its G, as "3".
                Assert.Equal("3", kopf["Preisgruppe"]);
                Assert.Equal("B", kopf["PreisTyp"]);
                Assert.Equal("VK", kopf["Zahlungsbedingung"]);
                Assert.Equal("WEB-4711", kopf["IhrAuftrag"]);
                // UnserZeichen is not part of the receipt; AddBeleg fills in "WelviTix".
                Assert.Equal("WelviTix", kopf["UnserZeichen"]);
                Assert.Equal("Danke für Ihre Bestellung", kopf["Kopftext"]);
                Assert.Equal("Zahlbar sofort", kopf["Fusstext"]);
                Assert.Equal(12.5, Convert.ToDouble(kopf["EuroNetto"]));

                Dictionary<string, object> liefer = Assert.Single(Lesen("select * from ADRESS"));
                // The delivery address is stored once, in ADRESS, under the type "QA" followed by
                // the receipt number.
                Assert.Equal("QA" + beleg.Nummer, liefer["Adresstyp"]);
                Assert.Equal("Hafenweg 2", liefer["Strasse"]);

                List<Dictionary<string, object>> positionen = Lesen("select * from BELEGP order by Posnummer");
                Assert.Equal(2, positionen.Count);
                Assert.Equal("A1", positionen[0]["Artikelnummer"]);
                Assert.Equal("Shoptext A1", positionen[0]["Bezeichnung"]);
                Assert.Equal(2.5, Convert.ToDouble(positionen[0]["Menge"]));
                Assert.Equal(10.0, Convert.ToDouble(positionen[0]["Einzelpreis"]));
                // A position discount of 5 is stored with a negative sign, as -5.
                Assert.Equal(-5.0, Convert.ToDouble(positionen[0]["Rabatt"]));
                Assert.Equal(23.75, Convert.ToDouble(positionen[0]["Gesamtpreis"]));
                Assert.Equal("Gravur", positionen[0]["Postext"]);
                Assert.Equal("B2", positionen[1]["Artikelnummer"]);
                Assert.False(selectline.Fehler);
            }
        }

        /// <summary>
        /// Cases: auto with no match takes the next number after 10002, which is 10003; manuell
        /// continues from K0099 to K0100, keeping the prefix and the zero padding; with
        /// BelegFehlerKunde 10002 the unknown buyer is assigned to that customer.
        /// </summary>
        [Theory]
        [InlineData("auto", "", "10003")]
        [InlineData("manuell", "", "K0100")]
        [InlineData("auto", "10002", "10002")]
        public void AddBelegErmitteltOderLegtKundenAn(string strErmittlung, string strFehlerKunde, string strKunde)
        {
            using (Umgebung u = new Umgebung("-kdnrermittlung=" + strErmittlung))
            {
                u.Optionen("BelegFehlerKunde", strFehlerKunde);
                // The K0099 row is only seeded in the manual case, to give a prefixed last number.
                u.Sql("insert into KUNDEN (Nummer, Name, Plz) values ('10001', 'Muster', '12345'), ('10002', 'Anders', '99999');" +
                      (strErmittlung == "manuell" ? "insert into KUNDEN (Nummer, Name) values ('K0099', 'Letzter');" : "") +
                      "insert into ART (Artikelnummer, Bezeichnung) values ('A1', 'Apfel');");
                Selectline selectline = Verbinden();

                Assert.True(selectline.AddBeleg(NeuerBeleg("Neukunde", "A1")));

                Assert.Equal(strKunde, Lesen("select Adressnummer from BELEG")[0]["Adressnummer"]);
                // The name check only applies when a customer was created, that is, when no
                // fallback customer is set.
                if (strFehlerKunde == "")
                {
                    Assert.Equal("Neukunde", Lesen("select Name from KUNDEN where Nummer='" + strKunde + "'")[0]["Name"]);
                }
            }
        }

        /// <summary>
        /// BelegKundenerkennung is a condition template whose placeholders {Name} and {Plz} are
        /// filled from the R address. With this condition AddBeleg must return false, set Fehler,
        /// and write neither a new customer nor a receipt.
        /// </summary>
        [Fact]
        public void AddBelegLegtBeiFehlerhafterKundenerkennungKeinenKundenAn()
        {
            using (Umgebung u = new Umgebung())
            {
                u.Optionen("BelegKundenerkennung", "KUNDEN.Name='{Name}' and KUNDEN.Postleitzahl='{Plz}'");
                u.Sql("insert into KUNDEN (Nummer, Name, Plz) values ('10001', 'Muster', '12345');" +
                      "insert into ART (Artikelnummer, Bezeichnung) values ('A1', 'Apfel');");
                Selectline selectline = Verbinden();

                Assert.False(selectline.AddBeleg(NeuerBeleg("Muster", "A1")));
                Assert.True(selectline.Fehler);
                Assert.Single(Lesen("select * from KUNDEN"));
                Assert.Empty(Lesen("select * from BELEG"));
            }
        }

        [Fact]
        public void AddBelegMitVergebenerNachfolgenummerLegtKeinenKundenAn()
        {
            using (Umgebung u = new Umgebung("-kdnrermittlung=manuell"))
            {
                // die letzte Nummer ist als Text 9, ihr Nachfolger 10 ist schon vergeben
                u.Sql("insert into KUNDEN (Nummer, Name) values ('9', 'Neun'), ('10', 'Zehn');" +
                      "insert into ART (Artikelnummer, Bezeichnung) values ('A1', 'Apfel');");
                Selectline selectline = Verbinden();

                // AddBeleg throws here rather than returning false; the row counts afterwards show
                // that neither a customer nor a receipt was left behind.
                Assert.ThrowsAny<Exception>(() => selectline.AddBeleg(NeuerBeleg("Neukunde", "A1")));
                Assert.Equal(2, Lesen("select * from KUNDEN").Count);
                Assert.Empty(Lesen("select * from BELEG"));
            }
        }

        /// <summary>
        /// Both runs use the same Selectline, and the option changes in between. With
        /// BelegFehlerArtikel set, the unknown XX becomes position 2 with article FEHLER and no
        /// error. With the option cleared, XX is skipped: receipt 2 keeps a single position and
        /// Fehler is set, yet AddBeleg still returns true.
        /// </summary>
        [Fact]
        public void AddBelegNimmtFehlerartikelOderUeberspringtPosition()
        {
            using (Umgebung u = new Umgebung())
            {
                u.Sql("insert into KUNDEN (Nummer, Name, Plz) values ('10001', 'Muster', '12345');" +
                      "insert into ART (Artikelnummer, Bezeichnung) values ('A1', 'Apfel'), ('FEHLER', 'Unbekannter Artikel');");
                Selectline selectline = Verbinden();

                u.Optionen("BelegFehlerArtikel", "FEHLER");
                Assert.True(selectline.AddBeleg(NeuerBeleg("Muster", "A1", "XX")));
                Assert.False(selectline.Fehler);
                Assert.Equal("FEHLER", Lesen("select Artikelnummer from BELEGP where Posnummer=2")[0]["Artikelnummer"]);

                u.Optionen("BelegFehlerArtikel", "");
                Assert.True(selectline.AddBeleg(NeuerBeleg("Muster", "A1", "XX")));
                Assert.True(selectline.Fehler);
                // The second receipt gets number "2", which shows receipt numbers run on from the
                // first.
                Assert.Single(Lesen("select * from BELEGP where Belegnummer='2'"));
            }
        }

        /// <summary>
        /// A1 fills nearly every field (English text, long text, stock, price scales, quantity
        /// discount, alternative, accessory, picture); B2 is priced through calculation scheme K1;
        /// C3 is not shop-active; V1-M and V1-S are variants of V1. The TEXT key "LTA1" is the
        /// SelectlineLangtext prefix "LT" followed by the article number.
        /// </summary>
        private const string ArtikelDaten =
            "insert into ART (Artikelnummer, Bezeichnung, Zusatz, Gewicht, Hersteller, Artikelgruppe, SSVerkauf, EAN, Rabattfaehig, Mengenstaffel, Preiseinheit, ShopAktiv, Inaktiv, GeaendertAm) values " +
            "('A1', 'Apfel', 'rot', 0.2, 'Obsthof', 'G1, G2', '1', '4001', 1, 'MS1', 1, 1, 0, '2026-01-01T00:00:00'), ('B2', 'Birne', '', 0.3, '', '', '1', '', 0, '', 1, 1, 0, '2026-01-01T00:00:00'), ('C3', 'Kirsche', '', 0, '', '', '1', '', 0, '', 1, 0, 0, '2026-01-01T00:00:00');" +
            "insert into ART (Artikelnummer, Bezeichnung, Variantenartikel, ShopAktiv, Inaktiv) values ('V1-M', 'Hemd M', 'V1', 1, 0), ('V1-S', 'Hemd S', 'V1', 1, 0);" +
            "insert into ARTVARI values ('V1-S', 'V', 1, 11), ('V1-M', 'V', 1, 12); insert into MERKMALD values (11, 'Größe S'), (12, 'Größe M');" +
            "insert into ARTBEZ values ('A1', 'E', 'Apple', 'red', 'A sweet apple', 'order');" +
            "insert into TEXT values ('LTA1', 'Ein süßer Apfel');" +
            "insert into USDETAIL values ('1', 7, '2000-01-01T00:00:00'), ('1', 19, '2099-01-01T00:00:00');" +
            "insert into LAGER values ('A1', 'L1', 5, 0), ('A1', 'L2', 3, 1);" +
            "insert into ARKALK (Artikelnummer, Kalkschema, ESPreis, AufschlagES, Listenpreis, AutoPreisTyp, RundungTyp) values ('A1', '', 8, 25, 20, -1, 0), ('B2', 'K1', 10, 0, 30, 1, 0);" +
            "insert into KALKULAT (Nummer, PreisTyp, RundungsTyp, KWert3) values ('K1', 1, 0, 10);" +
            "insert into GRUPPEN values ('PG', '1', 'BRUTTO', 'Endkunde'), ('PG', '3', '', 'Händler');" +
            // der Preis ohne BisDatum gilt wie in Selectline unbegrenzt
            "insert into ARPREIS (Artikelnummer, Preistyp, TypNummer, Preis, Kalkulationswert, VonDatum, Steuertyp, Mengenstaffel, Menge) values ('A1', 'G', '3', 12, 0, '2020-01-01T00:00:00', 'N', '', 0);" +
            "insert into ARPREIS (Artikelnummer, Preistyp, TypNummer, Preis, Kalkulationswert, VonDatum, BisDatum, Steuertyp, Mengenstaffel, Menge) values " +
            "('A1', 'G', '3', 11, 0, '2020-01-01T00:00:00', '1899-12-30T00:00:00', 'N', '', 10), " +
            "('B2', 'G', '', 0, 0, '2020-01-01T00:00:00', '1899-12-30T00:00:00', 'N', '', 0);" +
            "insert into MENGRABP values ('MS1', 5, -3);" +
            "insert into ARTALTER values ('A1', 'ZH', 'B2'); insert into ZUBEHOER values ('A1', 'C3', 1);" +
            "insert into BILD values ('ARA1', x'89504E47', 1);";

        /// <summary>ruft GetArtikel bzw. GetKunden, bis null kommt</summary>
        private static List<Daten.Daten> Alle(Func<Daten.Daten> naechste)
        {
            List<Daten.Daten> liste = new List<Daten.Daten>();
            Daten.Daten daten;
            while ((daten = naechste()) != null)
            {
                liste.Add(daten);
            }
            return liste;
        }

        [Fact]
        public void GetArtikelLiefertShopArtikelMitAllenDaten()
        {
            using (Umgebung u = new Umgebung())
            {
                u.Optionen("SelectlineSprachen", "de;E-en", "SelectlineLangtext", "LT", "BilderUebertragen", "true", "ArtikelFrei", "Gewicht=GewichtKg");
                u.Sql(ArtikelDaten);
                Selectline selectline = Verbinden();

                // C3 is missing from the result because its ShopAktiv is 0.
                List<Daten.Daten> liste = Alle(selectline.GetArtikel);

                Assert.Equal(new[] { "A1", "B2", "V1-M", "V1-S" }, liste.ConvertAll(a => a.GetAttribut("Nummer")));
                Daten.Daten a1 = liste[0];
                // Gruppe joins A1's Artikelgruppe list with the space removed, plus C3 from
                // ZUBEHOER; the Zubehoer value is B2 from ARTALTER.
                Assert.Equal("G1,G2,C3", a1.GetAttribut("Gruppe"));
                Assert.Equal("Obsthof", a1.GetWert("Hersteller"));
                Assert.Equal("4001", a1.GetWert("ProduktId"));
                Assert.Equal("Apfel", a1.GetDaten("Text", "Sprache", "de").GetWert("Bezeichnung"));
                Assert.Equal("Ein süßer Apfel", a1.GetDaten("Text", "Sprache", "de").GetWert("Langtext"));
                // The language option "E-en" maps the ARTBEZ language code E to the output
                // language "en".
                Assert.Equal("Apple", a1.GetDaten("Text", "Sprache", "en").GetWert("Bezeichnung"));
                Assert.Equal("A sweet apple", a1.GetDaten("Text", "Sprache", "en").GetWert("Langtext"));
                // For tax key 1, the 19 % rate only starts in the future, so the 7 % rate still
                // applies.
                Assert.Equal("7", a1.GetWert("Steuer"));
                // With default options the L2 stock of 3, flagged as blocked, is left out, which
                // leaves 5.
                Assert.Equal("5", a1.GetWert("Menge"));
                Assert.Equal("20", a1.GetDaten("Preis", "Kennung", "L").GetWert("Wert"));
                Daten.Daten g3 = a1.GetDaten("Preis", "Kennung", "G3");
                // The ARPREIS row without BisDatum is treated as open-ended, so 12 applies; the
                // scale row at quantity 10 gives 11, and MENGRABP -3 becomes a relative discount
                // of 3.
                Assert.Equal("12", g3.GetWert("Wert"));
                Assert.Equal("10", g3.GetDaten("Staffel").GetWert("Menge"));
                Assert.Equal("11", g3.GetDaten("Staffel").GetWert("Wert"));
                Assert.Equal("3", g3.GetDaten("Rabatt").GetWert("Rel"));
                Assert.Equal("B2", a1.GetWert("Zubehoer"));
                // The picture is Base64-encoded; the four bytes of BILD "ARA1" give "iVBORw==".
                Assert.Equal("iVBORw==", a1.GetWert("Bild"));
                // The ArtikelFrei mapping "Gewicht=GewichtKg" copies the Gewicht column into the
                // free field GewichtKg, keeping it as a number (0.2).
                Assert.Equal(0.2, a1.GetDaten("Freie").GetDaten("GewichtKg").Wert);

                Daten.Daten b2 = liste[1];
                Assert.Equal("30", b2.GetDaten("Preis", "Kennung", "G1").GetWert("Wert"));
                // 27 equals the list price 30 less 10 percent, the KWert3 of scheme K1.
                Assert.Equal("27", b2.GetDaten("Preis", "Kennung", "G3").GetWert("Wert"));

                Assert.Equal("Größe M", liste[2].GetWert("Merkmal"));
                // The first variant has an empty Variante, and the second one names V1-M.
                Assert.Equal("", liste[2].GetAttribut("Variante"));
                Assert.Equal("V1-M", liste[3].GetAttribut("Variante"));
            }
        }

        /// <summary>
        /// Cases: with main version 12, V1-M counts as changed through LAGERPROTOKOLL; with version
        /// 11, B2 counts through LAGERP, and the "X" row of V1-M does not. A1 counts in both cases
        /// through GeaendertAm.
        /// </summary>
        [Theory]
        [InlineData("12", new[] { "A1", "V1-M" })]
        [InlineData("11", new[] { "A1", "B2" })]
        public void GetArtikelMitLetzterUebertragungNurGeaenderte(string strVersion, string[] arrErwartet)
        {
            using (Umgebung u = new Umgebung())
            {
                u.Sql("insert into ART (Artikelnummer, ShopAktiv, GeaendertAm) values ('A1', 1, '2026-07-01T00:00:00'), ('B2', 1, '2026-01-01T00:00:00'), ('V1-M', 1, null);" +
                      "insert into LAGERP values ('B2', 'a', '2026-07-02T00:00:00'), ('V1-M', 'X', '2026-07-02T00:00:00');" +
                      "insert into LAGERPROTOKOLL values ('V1-M', '2026-07-02T00:00:00');" +
                      "update OPTIONEN set Wert='" + strVersion + "' where Name='System.Version.Hauptversion';");
                Selectline selectline = Verbinden();
                // Once LetzteUebertragung is set, only articles changed after that moment are
                // returned.
                selectline.LetzteUebertragung = new DateTime(2026, 6, 1);

                Assert.Equal(arrErwartet, Alle(selectline.GetArtikel).ConvertAll(a => a.GetAttribut("Nummer")).ToArray());
            }
        }

        /// <summary>
        /// Cases: all warehouses leaving out the blocked L2 gives 5; including it gives 5 + 3 = 8;
        /// only L2 gives 3. B2 is not shop-active, so its stock of 7 never appears.
        /// </summary>
        [Theory]
        [InlineData("", "true", "5")]
        [InlineData("", "false", "8")]
        [InlineData("L2", "true", "3")]
        public void GetArtikelBestandAllerLagerOderEinesLagers(string strLager, string strSperrlager, string strMenge)
        {
            using (Umgebung u = new Umgebung())
            {
                u.Optionen("SelectlineLager", strLager, "SelectlineSperrlagerBeruecksichtigen", strSperrlager);
                u.Sql("insert into ART (Artikelnummer, ShopAktiv) values ('A1', 1); insert into LAGER values ('A1', 'L1', 5, 0), ('A1', 'L2', 3, 1), ('B2', 'L1', 7, 0);");
                Selectline selectline = Verbinden();

                // A single GetArtikel call is enough, because A1 is the only shop article.
                Assert.Equal(strMenge, selectline.GetArtikel().GetWert("Menge"));
            }
        }

        /// <summary>
        /// 10003 is not shop-active. 10001 has two delivery addresses under "KUL10001" (L1 is its
        /// standard one) and one receipt with one position and one package; 10002 has no receipts.
        /// </summary>
        private const string KundenDaten =
            "insert into KUNDEN (Nummer, Anrede, Name, Plz, Ort, Strasse, EMail, StandardLieferadresse, Preisgruppe, Preistyp, ShopAktiv, ShopBenutzer, Inaktiv, BearbeitetAm) values " +
            "('10001', 'Herr', 'Muster', '12345', 'Musterstadt', 'Weg 1', 'm@example.org', 'L1', '3', 'N', 1, 'muster', 0, '2026-01-01T00:00:00'), " +
            "('10002', 'Frau', 'Anders', '99999', 'Anderswo', 'Gasse 2', '', '', '1', 'B', 1, '', 0, '2026-07-01T00:00:00'), " +
            "('10003', '', 'Inaktiv', '', '', '', '', '', '', '', 0, '', 0, '2026-07-01T00:00:00');" +
            "insert into ADRESS (Adresse, Adresstyp, Name, Ort) values ('L1', 'KUL10001', 'Muster Lager', 'Hafen'), ('L2', 'KUL10001', 'Muster Büro', 'Mitte');" +
            "insert into BELARTEN (Belegtyp, Nummer, Bezeichnung) values ('A', 1, 'Auftrag');" +
            "insert into BELEG (Belegtyp, Belegnummer, Datum, Adressnummer, Name, PreisTyp, EuroNetto, BearbeitetAm) values ('A', '1', '2026-02-01T00:00:00', '10001', 'Muster', 'N', 20, '2026-02-01T00:00:00');" +
            "insert into BELEGP (Belegtyp, Belegnummer, Kennung, Posnummer, Menge, Artikelnummer, Einzelpreis, Gesamtpreis, Steuerprozent) values ('A', '1', 'K1', 1, 2, 'A1', 10, 20, 19);" +
            "insert into PAKET values ('A', '1', 1, 'PKT-1', 2.5);";

        [Fact]
        public void GetKundenLiefertShopKundenMitAdressenUndBelegen()
        {
            using (Umgebung u = new Umgebung())
            {
                u.Sql(KundenDaten);
                Selectline selectline = Verbinden();

                List<Daten.Daten> liste = Alle(selectline.GetKunden);

                Assert.Equal(new[] { "10001", "10002" }, liste.ConvertAll(k => k.GetAttribut("Nummer")));
                Daten.Daten kunde = liste[0];
                Assert.Equal("muster", kunde.GetWert("Benutzer"));
                Assert.Equal("Muster", kunde.GetDaten("Adresse", "Typ", "R").GetWert("Name"));
                // Addresses and receipts are returned as JSON strings in Wert, so the checks only
                // look for fragments.
                Assert.Contains("\"Name\":\"Muster\"", kunde.GetDaten("Daten", "Key1", "rechnung").GetWert("Wert"));
                Assert.Contains("\"Name\":\"Muster Lager\"", kunde.GetDaten("Daten", "Key2", "standard").GetWert("Wert"));
                Assert.Equal(2, kunde.Elemente.Cast<Daten.Daten>().Count(d => d.GetAttribut("Key1") == "liefer"));
                string strBeleg = kunde.GetDaten("Daten", "Kennung", "beleg").GetWert("Wert");
                Assert.Contains("\"_Kopf\":{", strBeleg);
                // Brutto unit price 11.9 = Einzelpreis 10 × 1.19 from Steuerprozent 19.
                Assert.Contains("\"syEinzelpreisBrutto\":11.9", strBeleg);
                Assert.Contains("\"Paketnummer\":\"PKT-1\"", strBeleg);
                Assert.Null(liste[1].GetDaten("Daten", "Kennung", "beleg"));

                // nur geänderte Kunden: Stammdaten oder Belege seit der letzten Übertragung
                selectline.LetzteUebertragung = new DateTime(2026, 1, 15);
                // The first cutoff lies before the BearbeitetAm of 10001's receipt, so 10001
                // counts through that receipt; the second lies after it, which leaves only 10002,
                // whose own record changed later.
                Assert.Equal(new[] { "10001", "10002" }, Alle(selectline.GetKunden).ConvertAll(k => k.GetAttribut("Nummer")));
                selectline.LetzteUebertragung = new DateTime(2026, 3, 1);
                Assert.Equal(new[] { "10002" }, Alle(selectline.GetKunden).ConvertAll(k => k.GetAttribut("Nummer")));
            }
        }

        /// <summary>
        /// Cases: without a filter no error is reported; setting any one of the five filter options
        /// to "Unbekannt=1" must make Fehler true.
        /// </summary>
        [Theory]
        [InlineData("", false)]
        [InlineData("SelectlineDatenfilterArtikel", true)]
        [InlineData("SelectlineDatenfilterKunde", true)]
        [InlineData("SelectlineDatenfilterBeleg", true)]
        [InlineData("SelectlineDatenfilterBelegposition", true)]
        [InlineData("SelectlineDatenfilterLieferadresse", true)]
        public void TestmodusMeldetFehlerhaftenFilter(string strOption, bool boolFehler)
        {
            using (Umgebung u = new Umgebung())
            {
                if (strOption != "")
                {
                    u.Optionen(strOption, "Unbekannt=1");
                }
                u.Sql("insert into BELARTEN (Belegtyp, Nummer, Bezeichnung) values ('A', 1, 'Auftrag');");
                Selectline selectline = Verbinden();
                // In test mode GetArtikel and GetKunden return null even when a filter works, so
                // the cases differ only in Fehler.
                selectline.Test = true;

                // The article and customer filters are passed in through Where; the receipt,
                // position and delivery address filters are never assigned here, yet their cases
                // expect Fehler, so those three methods read their options themselves.
                selectline.Where = Option.GetOption("SelectlineDatenfilterArtikel");
                Assert.Null(selectline.GetArtikel());
                selectline.Where = Option.GetOption("SelectlineDatenfilterKunde");
                Assert.Null(selectline.GetKunden());
                selectline.GetKundeBeleg();
                selectline.GetKundeBelegpositionen();
                selectline.GetKundeLieferadresse();

                Assert.Equal(boolFehler, selectline.Fehler);
            }
        }
    }
}
