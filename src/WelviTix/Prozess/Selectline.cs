/*
 * Connects to the XFakt COM application and moves data both ways. AddBeleg writes shop orders into
 * it as documents with customer, delivery address and positions. GetArtikel and GetKunden read
 * articles and customers back as WelviTix.Daten trees for export. The COM object and the article
 * and customer cursors are static, so all instances share one session. SelectlineVerbinden must
 * run first, then SelectlineMandantAuswahl, which loads the document types that later filters rely
 * on. GetArtikel and GetKunden are pull iterators that return one record per call, built by helper
 * queries read back through table_field column aliases, and null when done.
 */
namespace WelviTix.Prozess
{
    using log4net;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using WelviTix.Daten;

    /// <summary>
    /// Relies on the inherited members Fehler, Test, Where, LetzteUebertragung and NettoBrutto.
    /// Most methods set Fehler and log instead of throwing, so callers must check Fehler after a
    /// run. Test makes the readers only log whether their SQL opens.
    /// </summary>
    public class Selectline : Prozess
    {
        private const int cintMaxAliasLaenge = 25;
        /// <summary>
        /// One COM application object shared by every instance; null means not connected.
        /// SelectlineVerbinden creates it only while it is null. SelectlineBeenden releases it for
        /// everyone, including when it runs from any instance's finalizer.
        /// </summary>
        private static XFakt.AppClass oXFakt = null;
        /// <summary>
        /// Article cursor kept open between GetArtikel calls. Null makes the next call build and
        /// open a new query. It is closed and reset to null when the cursor reaches its end.
        /// </summary>
        private static XFakt.OleQuery sqlArtikel = null;
        /// <summary>
        /// Customer cursor kept open between GetKunden calls, with the same null-means-rebuild rule
        /// as sqlArtikel.
        /// </summary>
        private static XFakt.OleQuery sqlKunden = null;
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private string lsDirMediumBild = Path.Combine(Application.CommonAppDataPath, @"Medium\Bild\");
        private string strKuerzel;
        private string strPasswort;
        private string strMandant;
        private bool boolAktiv;
        /// <summary>
        /// Billing address fields of the order being matched. GetKunde sets this right before the
        /// regex replacement, and PlatzhalterErsetzen reads it during that replacement.
        /// </summary>
        private SortedList arrPlatzhalter;
        public string strMessageSelectlineAktiv = "Selectline COM Server aktiv";
        public string strMessageSelectlineInaktiv = "Selectline COM Server inaktiv";
        /// <summary>
        /// WHERE fragment that selects shop-active rows. SelectlineVerbinden switches it to the
        /// boolean-literal form when the integer form fails on the server's database.
        /// </summary>
        private string strWhereShopAktiv = "ShopAktiv=1";
        /// <summary>
        /// Language code of the mandant's own texts. GetArtikel replaces it with any single-code
        /// entry of the SelectlineSprachen option.
        /// </summary>
        private string strSpracheMandant = "de";
        /// <summary>
        /// Maps mandant language codes (key, compared with ARTBEZ.Sprache) to shop language codes
        /// (value). GetArtikel fills it from entries such as 'E-en'.
        /// </summary>
        private SortedList arrSprachen = new SortedList();
        /// <summary>
        /// Number of decimal places PrepareValue rounds doubles to before they go into JSON.
        /// </summary>
        private int nachkommastellen = 2;
        /// <summary>
        /// Server options read by LiesOptionen, name to value. GetArtikelLetzteUebertragung needs
        /// System.Version.Hauptversion from here to pick the stock log table.
        /// </summary>
        private SortedList<string, string> optionen = new SortedList<string, string>();
        /// <summary>
        /// Stays true while the database accepts the integer ShopAktiv probe. It selects isnull()
        /// filters and ISO date literals instead of their alternatives.
        /// </summary>
        private bool isSQL = true;
        /// <summary>
        /// Document types keyed by Belegtyp, each a SortedList of properties. Its keys become the
        /// Belegtyp IN lists in customer and document queries, so SelectlineMandantAuswahl must
        /// have loaded it before those queries run.
        /// </summary>
        private SortedList arrBelegarten = new SortedList();

        public Selectline()
        {
        }

        /// <summary>
        /// Runs SelectlineBeenden, which releases the static COM object. Finalizing any instance
        /// therefore ends the session for all instances.
        /// </summary>
        ~Selectline()
        {
            this.SelectlineBeenden();
        }

        /// <summary>
        /// Win32 registry functions used only by SelectlineInfo to read default values under
        /// HKEY_LOCAL_MACHINE.
        /// </summary>
        [DllImport("advapi32.dll", CharSet=CharSet.Auto)]
        public static extern int RegOpenKeyEx(UIntPtr hKey, string subKey, int ulOptions, int samDesired, out UIntPtr hkResult);
        [DllImport("advapi32.dll", CharSet=CharSet.Unicode, SetLastError=true)]
        private static extern int RegQueryValueEx(UIntPtr hKey, string lpValueName, int lpReserved, out uint lpType, StringBuilder lpData, ref uint lpcbData);
        [DllImport("advapi32.dll", SetLastError=true)]
        public static extern int RegCloseKey(UIntPtr hKey);
        /// <summary>
        /// Login user. The setter trims, so assigning null throws a NullReferenceException.
        /// SelectlineMandantAuswahl overwrites it with the user the server reports.
        /// </summary>
        public string Kuerzel
        {
            get
            {
                return this.strKuerzel;
            }
            set
            {
                this.strKuerzel = value.Trim();
            }
        }

        /// <summary>
        /// Login password, trimmed on set; assigning null throws a NullReferenceException.
        /// </summary>
        public string Passwort
        {
            get
            {
                return this.strPasswort;
            }
            set
            {
                this.strPasswort = value.Trim();
            }
        }

        /// <summary>
        /// Requested mandant, trimmed on set. SelectlineMandantAuswahl passes it to GetMandant,
        /// then replaces it with the mandant actually opened. AddBeleg refuses to run while it is
        /// empty.
        /// </summary>
        public string Mandant
        {
            get
            {
                return this.strMandant;
            }
            set
            {
                this.strMandant = value.Trim();
            }
        }

        /// <summary>
        /// Connection flag. A successful login or mandant selection sets it; releasing the COM
        /// object or a failed connect clears it.
        /// </summary>
        public bool Aktiv
        {
            get
            {
                return this.boolAktiv;
            }
            set
            {
                this.boolAktiv = value;
            }
        }

        /// <summary>
        /// Gets the path of the XFakt type library. It reads the GuidAttribute and
        /// TypeLibVersionAttribute of the interop assembly and passes the GUID, major and minor
        /// version and locale 0 to Funktionen.GetTypeLibPath.
        /// </summary>
        public static string _SelectlineInfo()
        {
            Assembly oAssembly = Assembly.GetAssembly(typeof(XFakt.AppClass));
            GuidAttribute attGuid = (GuidAttribute)Attribute.GetCustomAttribute(oAssembly, typeof(GuidAttribute));
            TypeLibVersionAttribute attVersion = (TypeLibVersionAttribute)Attribute.GetCustomAttribute(oAssembly, typeof(TypeLibVersionAttribute));

            return Funktionen.GetTypeLibPath(attGuid.Value, (UInt16)attVersion.MajorVersion, (UInt16)attVersion.MinorVersion, 0);
        }

        /// <summary>
        /// Returns the LocalServer32 command line of the XFakt.App COM server. It first reads the
        /// default value of the ProgID's CLSID key, then the default value of that CLSID's
        /// LocalServer32 key. If either lookup fails, the result is an empty string.
        /// </summary>
        public static string SelectlineInfo()
        {
            string ProgId = "XFakt.App";

            int res;
            UIntPtr hKey;
            StringBuilder clsId = new StringBuilder("");
            StringBuilder path = new StringBuilder("");
            uint value_type = 1;
            const int KEY_ACCESS = 0x3F;

            // Predefined registry handle for HKEY_LOCAL_MACHINE, passed as the root key to
            // RegOpenKeyEx.
            UIntPtr HKEY_LOCAL_MACHINE = new UIntPtr(2147483650);

            res = RegOpenKeyEx(HKEY_LOCAL_MACHINE,
                "Software\\Classes\\" + ProgId + "\\CLSID", 0,
                KEY_ACCESS, out hKey);

            if (res == 0)
            {
                uint size = 0;
                // The first query, with size 0, only reports the needed buffer size in bytes. The
                // buffer is then allocated with that many characters, and the second call reads
                // the value into it.
                res = RegQueryValueEx(hKey, "", 0,
                        out value_type, clsId, ref size);
                clsId = new StringBuilder(new string(' ', Convert.ToInt32(size)));
                res = RegQueryValueEx(hKey, "", 0,
                        out value_type, clsId, ref size);
                // The key handle is closed only on the path where it was opened.
                RegCloseKey(hKey);
            }

            // If the ProgID key was missing, clsId is still empty, this path cannot open, and path
            // stays empty.
            res = RegOpenKeyEx(HKEY_LOCAL_MACHINE,
                "Software\\Classes\\CLSID\\" + clsId + "\\LocalServer32", 0,
                KEY_ACCESS, out hKey);

            if (res == 0)
            {
                uint size = 0;
                // Same two-step pattern as above: the first call learns the size, the second call
                // reads the executable path.
                res = RegQueryValueEx(hKey, "", 0,
                        out value_type, path, ref size);
                path = new StringBuilder(new string(' ', Convert.ToInt32(size)));
                res = RegQueryValueEx(hKey, "", 0,
                        out value_type, path, ref size);
                RegCloseKey(hKey);
            }
            return path.ToString();
        }

        /// <summary>
        /// Connects only while no COM object exists; otherwise it just toggles the cursor. It waits
        /// for the server, logs in, turns on silent mode, probes the database dialect and reads
        /// version options, in that order. Any exception releases the object and leaves Aktiv
        /// false, and callers learn this only from Aktiv.
        /// </summary>
        public void SelectlineVerbinden()
        {
            Funktionen.CursorWechseln(Cursors.WaitCursor);
            if (oXFakt == null)
            {
                try
                {
                    // Selectline
                    oXFakt = new XFakt.AppClass();
                    // Pumps Windows messages until the server reports ready, so the UI stays
                    // responsive. The loop has no timeout.
                    while (!oXFakt.ApplicationReady())
                    {
                        Application.DoEvents();
                    }

                    oXFakt.Login(this.Kuerzel, this.Passwort);
                    // Option strings use the form 'name;value', the same format LiesOptionen
                    // parses from the reply.
                    const string strOption = @"Stiller Modus;1";
                    oXFakt.SetzeOptionen(strOption);

                    this.boolAktiv = true;

                    // Dialect probe. Selecting ART with ShopAktiv=1 works where booleans are
                    // stored as integers. If it throws, the catch switches to ShopAktiv=true and
                    // sets isSQL to false, which also changes DateToString and the isnull filters.
                    Sql sql = new Sql();
                    sql.AddSelect("ART", new string[] { "ShopAktiv" });
                    sql.AddWhere("ART." + this.strWhereShopAktiv);
                    string strSql = sql.GetSql();

                    try
                    {
                        sqlArtikel = (XFakt.OleQuery)oXFakt.CreateQuery("");
                        sqlArtikel.SetSqlText(strSql);
                        sqlArtikel.OpenSql();
                        sqlArtikel.CloseSql();
                        // Reset to null so the first GetArtikel call builds its own article query
                        // instead of reusing this probe.
                        sqlArtikel = null;
                    }
                    catch
                    {
                        this.strWhereShopAktiv = @"ShopAktiv=true";
                        this.isSQL = false;
                    }

                    // Runs after login because it needs the open COM session; a failure here also
                    // lands in the outer catch and drops the connection.
                    this.LiesOptionen();
                }
                catch
                {
                    this.SelectlineBeenden();
                    this.boolAktiv = false;
                }
            }
            Funktionen.CursorWechseln(Cursors.AppStarting);
        }

        /// <summary>
        /// Reads the server version options by sending the option names joined by newlines. The
        /// server replaces the string, passed by reference, with lines of the form 'name;value'.
        /// Rows are split on any run of CR/LF, and empty rows are skipped.
        /// </summary>
        private void LiesOptionen()
        {
            ArrayList names = new ArrayList();
            // Clearing first matters because SortedList.Add below throws on a name that is already
            // present.
            this.optionen.Clear();
            names.Add("System.Version.Hauptversion");
            names.Add("System.Version.Unterversion1");
            names.Add("System.Version.Unterversion2");
            string opt = Funktionen.Implode("\n", names);
            oXFakt.LiesOptionen(ref opt);
            string[] rows = Regex.Split(opt, "[\r\n]+");

            foreach (string row in rows)
            {
                if (row.Length != 0)
                {
                    // For example, a row 'System.Version.Hauptversion;12' stores the value '12'
                    // under that name. A row without ';' would make parts[1] throw.
                    string[] parts = row.Split(new char[] { ';' });
                    this.optionen.Add(parts[0], parts[1]);
                }
            }
        }

        /// <summary>
        /// Always returns true. Releasing the COM object drops the connection for every instance,
        /// because oXFakt is static. If ReleaseComObject throws, the error is swallowed and oXFakt
        /// stays set.
        /// </summary>
        public bool SelectlineBeenden()
        {
            Funktionen.CursorWechseln(Cursors.WaitCursor);
            if (oXFakt != null)
            {
                try
                {
                    Marshal.ReleaseComObject(oXFakt);
                    oXFakt = null;
                    this.boolAktiv = false;
                }
                catch
                {
                }
            }
            Funktionen.CursorWechseln(Cursors.AppStarting);
            return true;
        }

        /// <summary>
        /// Opens a mandant with GetMandant(Mandant, auswahl), then reads back the mandant and user
        /// the server actually chose and loads the document types. If any step throws, the
        /// connection is released and the method returns false. Without a COM object it does
        /// nothing and still returns true.
        /// </summary>
        public bool SelectlineMandantAuswahl(int auswahl)
        {

            if (oXFakt != null)
            {
                try
                {
                    oXFakt.GetMandant(this.Mandant, auswahl);
                    this.strMandant = oXFakt.Mandant();
                    this.strKuerzel = oXFakt.Benutzer();
                    this.boolAktiv = true;
                    // Must run after the mandant is open, because document types belong to the
                    // mandant. Their keys filter the customer and document queries later.
                    this.readBelegarten();
                }
                catch
                {
                    this.SelectlineBeenden();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Thin wrapper around OleTable.PutField; the overload below uses it.
        /// </summary>
        private void SelectlinePutField(XFakt.OleTable oTabelle, string strFeld, object varWert)
        {
            oTabelle.PutField(strFeld, varWert);
        }

        /// <summary>
        /// Writes a field only when the address list contains that key, so missing keys leave the
        /// record's default value.
        /// </summary>
        private void SelectlinePutField(XFakt.OleTable oTabelle, string strFeld, ref SortedList arrDaten)
        {
            if (arrDaten.ContainsKey(strFeld))
            {
                this.SelectlinePutField(oTabelle, strFeld, arrDaten[strFeld]);
            }
        }

        /// <summary>
        /// Copies every document type from the COM collection, indices 0 to Count-1, into
        /// arrBelegarten keyed by BelegTyp. A repeated type overwrites the earlier entry, and
        /// entries from an earlier mandant are not removed.
        /// </summary>
        private void readBelegarten()
        {
            XFakt.BelegTypen belegArten = oXFakt.GetBelegTypen();
            XFakt.BelegTyp belegArt;

            SortedList<string, object> properties;
            for (int i = 0; i < belegArten.Count; i++)
            {
                properties = new SortedList<string, object>();
                belegArt = belegArten.get_BelegTyp(i);
                properties["AdressBlobKey"] = belegArt.AdressBK;
                properties["BelegAuswer"] = belegArt.AuswertKennzeichen;
                properties["Belegtyp"] = belegArt.BelegTyp;
                properties["Bezeichung"] = belegArt.Beschreibung;
                properties["EA"] = belegArt.EAFaktor;
                properties["Umsatz"] = belegArt.UmsatzKennzeichen;

                this.arrBelegarten[belegArt.BelegTyp] = properties;
            }
        }

        /// <summary>
        /// Query-based way to load document types. It reads BELARTEN rows that have a type, are not
        /// hidden and have a mask, ordered by Nummer. Every selected column is stored under its own
        /// name per Belegtyp.
        /// </summary>
        private void readBelegartenSql()
        {
            Sql sql = new Sql();
            string strSql = "";
            XFakt.OleQuery q;
            SortedList<string, object> properties;
            SortedList<string, string> fields = new SortedList<string, string>();
            string belegtyp;
            string[] names = new string[] { "Belegtyp", "Nummer", "Bezeichnung","VorlagenBezeichnung",
                                            "AdressBlobKey","Umsatz", "Lagerflag",
                                            "BelegAuswer", "EA" };
            // The name-to-same-name list lets fields.Keys feed AddSelect while pair.Value names
            // the stored property.
            foreach (string name in names)
            {
                fields.Add(name, name);
            }

            sql.AddSelect("BELARTEN", fields.Keys);
            sql.AddWhere("isnull(BELARTEN.Belegtyp,'')!=''");
            sql.AddWhere("isnull(BELARTEN.Versteckt,0)=0");
            sql.AddWhere("isnull(BELARTEN.Maske,0)!=0");
            sql.AddOrder("BELARTEN.Nummer");
            strSql = sql.GetSql();
            q = (XFakt.OleQuery)oXFakt.CreateQuery("");
            q.SetSqlText(strSql);
            q.OpenSql();
            q.First();
            while (!q.EoF())
            {
                belegtyp = SelectlineGetField(ref q, "BELARTEN", "Belegtyp").ToString();
                properties = new SortedList<string, object>();

                foreach (KeyValuePair<string, string> pair in fields)
                {
                    properties[pair.Value] = SelectlineGetField(ref q, "BELARTEN", pair.Key);

                }
                arrBelegarten[belegtyp] = properties;
                q.Next();
            }

            q.CloseSql();

        }
        
        /// <summary>
        /// Creates the customer with a number computed here. SetNextKey appends a KU record with
        /// the next Nummer, then the address fields present in the billing address are written and
        /// posted. Returns the Nummer read back from the table.
        /// </summary>
        public string AddKunde(ref Beleg beleg)
        {
            XFakt.OleTable oKunde;
            SortedList arrDaten = null;

            arrDaten = beleg.GetAdresse("R").Inhalt;

            oKunde = this.SetNextKey("KU", "Nummer");
            this.SelectlinePutField(oKunde, "Anrede", ref arrDaten);
            this.SelectlinePutField(oKunde, "Vorname", ref arrDaten);
            this.SelectlinePutField(oKunde, "Name", ref arrDaten);
            this.SelectlinePutField(oKunde, "Zusatz", ref arrDaten);
            this.SelectlinePutField(oKunde, "Strasse", ref arrDaten);
            this.SelectlinePutField(oKunde, "Land", ref arrDaten);
            this.SelectlinePutField(oKunde, "Plz", ref arrDaten);
            this.SelectlinePutField(oKunde, "Ort", ref arrDaten);
            this.SelectlinePutField(oKunde, "Telefon1", ref arrDaten);
            this.SelectlinePutField(oKunde, "Telefon2", ref arrDaten);
            this.SelectlinePutField(oKunde, "Telefon3", ref arrDaten);
            this.SelectlinePutField(oKunde, "Fax", ref arrDaten);
            this.SelectlinePutField(oKunde, "EMail", ref arrDaten);
            oKunde.Post();
            return oKunde.GetField("Nummer").ToString();
        }

        /// <summary>
        /// Adds a field only when it is present and not null, converted to a string. A field name
        /// added twice would make Dictionary.Add throw.
        /// </summary>
        private void addFieldIfExist(ref Dictionary<string, string> list, ref SortedList data, string field)
        {
            if (data.ContainsKey(field) && data[field] != null)
            {
                list.Add(field, data[field].ToString());
            }

        }

        /// <summary>
        /// Creates the customer through DatensatzAnlegen, which lets the server assign the number
        /// and return it in newId. Field names and values go as two parallel arrays. Dictionary
        /// Keys and Values enumerate in matching order, so index i of both arrays belongs together.
        /// </summary>
        protected string AddKundeAuto(ref Beleg beleg)
        {
            XFakt.OleTable oKunde;
            SortedList arrDaten = null;

            arrDaten = beleg.GetAdresse("R").Inhalt;

            Dictionary<string, string> data = new Dictionary<string, string>();
            this.addFieldIfExist(ref data, ref arrDaten, "Anrede");
            this.addFieldIfExist(ref data, ref arrDaten, "Vorname");
            this.addFieldIfExist(ref data, ref arrDaten, "Name");
            this.addFieldIfExist(ref data, ref arrDaten, "Zusatz");
            this.addFieldIfExist(ref data, ref arrDaten, "Strasse");
            this.addFieldIfExist(ref data, ref arrDaten, "Land");
            this.addFieldIfExist(ref data, ref arrDaten, "Plz");
            this.addFieldIfExist(ref data, ref arrDaten, "Ort");
            this.addFieldIfExist(ref data, ref arrDaten, "Telefon1");
            this.addFieldIfExist(ref data, ref arrDaten, "Telefon2");
            this.addFieldIfExist(ref data, ref arrDaten, "Telefon3");
            this.addFieldIfExist(ref data, ref arrDaten, "Fax");
            this.addFieldIfExist(ref data, ref arrDaten, "EMail");
            string[] fields = new string[data.Count];
            data.Keys.CopyTo(fields, 0);
            string[] values = new string[data.Count];
            data.Values.CopyTo(values, 0);
            string newId = null;
            // newId must start as null and is filled by reference with the new customer number,
            // which the method returns.
            oXFakt.DatensatzAnlegen("KU",ref newId , fields, values);
            oKunde = (XFakt.OleTable)oXFakt.CreateTable("KU");
            oKunde.FindKey(newId);

            return newId;
        }

        /// <summary>
        /// Finds the customer number for an order's billing address. The BelegKundenerkennung
        /// option is a WHERE fragment with {Feld} placeholders filled from the address, so
        /// KUNDEN.Plz='{Plz}' becomes KUNDEN.Plz='12345'. Exactly one hit returns its Nummer.
        /// Otherwise the BelegFehlerKunde fallback wins, and without it a new customer is created,
        /// even when several customers matched. A failing query with no fallback returns "".
        /// </summary>
        public string GetKunde(ref Beleg beleg)
        {
            Sql sql = new Sql();
            string strSql = "";
            XFakt.OleQuery q;
            string kunde = "";
            this.arrPlatzhalter = beleg.GetAdresse("R").Inhalt;

            sql.AddSelect("KUNDEN", new string[] { "Nummer" });


            // The pattern matches a brace-delimited word, since .NET treats '{' not followed by a
            // count as a literal brace. Each match is replaced by PlatzhalterErsetzen.
            strSql = Regex.Replace(Option.GetOption(@"BelegKundenerkennung"), @"{\w+}", new MatchEvaluator(this.PlatzhalterErsetzen));
            sql.AddWhere(strSql);
            strSql = sql.GetSql();
            q = (XFakt.OleQuery)oXFakt.CreateQuery("");
            q.SetSqlText(strSql);

            int result = 0;
            try
            {
                q.OpenSql();
                result = Convert.ToInt32(q.RecordCount());
            }
            catch
            {
                log.ErrorFormat("SQL Kundenfilter fehlerhaft: {0}", strSql);
                this.Fehler = true;
                // Setting -1 marks a failed query so that no customer is created below.
                result = -1;
            }

            if (result == 1)
            {
                kunde = q.GetField("KUNDEN_Nummer").ToString();
            }
            else if (Option.GetOption(@"BelegFehlerKunde") != "")
            {
                kunde = Option.GetOption(@"BelegFehlerKunde");
            }
            else if (result != -1)
            {
                // The command-line switch kdnrermittlung defaults to 'auto'. 'manuell' numbers the
                // customer with SetNextKey; any other value lets the server assign the number.
                if (Convert.ToString(Kommandozeile.getArg("kdnrermittlung", "auto")) == "manuell")
                {
                    kunde = this.AddKunde(ref beleg);
                }
                else
                {
                    kunde = this.AddKundeAuto(ref beleg);
                }
            }

            q.CloseSql();


            return kunde;
        }

        /// <summary>
        /// Writes one shop order as an XFakt document. Steps run in this order: resolve customer,
        /// create the header, copy the billing address, store the delivery address, set price group
        /// and type, set free fields, Save, reopen with EditBeleg, add positions, Save. Returns
        /// false when not connected, when no mandant is set, or when no customer is found. Problems
        /// with single fields or positions only set Fehler and still return true.
        /// </summary>
        public bool AddBeleg(Beleg beleg)
        {
            // Kunde anlegen; falls nicht vorhanden
            string strAdresse;
            XFakt.OleBeleg oBeleg = null;
            XFakt.OlePos oPosition = null;
            XFakt.OleTable oAdresse = null;
            bool boolSuccess = false;
            SortedList arrInhalt = null;


            // Fehler is reset per order, so after the call it reflects only this order.
            this.Fehler = false;
            if (oXFakt != null && this.strMandant != "")
            {
                // Kunde ermitteln
                strAdresse = this.GetKunde(ref beleg);
            
                // An empty number means GetKunde's query failed with no fallback customer
                // configured.
                if (strAdresse == "")
                {
                    log.ErrorFormat("Kunde kann nicht ermittelt bzw. nicht erzeugt werden! (Beleg {0})", beleg.Nummer);
                    this.Fehler = true;
                    return false;
                }


                // An empty number lets the server number the document. beleg.Nummer is overwritten
                // with that number, which the delivery address key and EditBeleg below depend on.
                oBeleg = oXFakt.NeuerBelegAuto(beleg.Typ, "");
                beleg.Nummer = Convert.ToString(oBeleg.GetField("Belegnummer"));

                try
                {
                    // If SetAdresse fails, the error is logged and Fehler set, but the document is
                    // still filled and saved.
                    oBeleg.SetAdresse(strAdresse);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Fehler in Beleg: {0} ({1})", beleg.Nummer, ex.Message);
                    this.Fehler = true;
                }
                oBeleg.PutField("UnserZeichen", Option.GetOption(@"BelegUnserZeichen"));

                if (!string.IsNullOrEmpty(Option.GetOption(@"BelegMitarbeiter")))
                {
                    oBeleg.PutField("Mitarbeiter", Option.GetOption(@"BelegMitarbeiter"));
                }

                if (!string.IsNullOrEmpty(Option.GetOption(@"BelegVertreter")))
                {
                    oBeleg.PutField("Vertreter", Option.GetOption(@"BelegVertreter"));
                }

                oBeleg.PutField("IhrAuftrag", beleg.Id);
                oBeleg.PutField("IhrAuftragVom", beleg.Datum.Date);

                // The payment term is set only when the order carries a payment with a non-empty
                // type.
                if (beleg.GetZahlung() != null && beleg.GetZahlung().Typ != "")
                {
                    oBeleg.SetZahlungsbedingung(beleg.GetZahlung().Typ);
                }

                arrInhalt = beleg.GetAdresse("R").Inhalt;

                // The non-generic SortedList indexer returns null for a missing key, so absent
                // address parts are written as null.
                oBeleg.PutField("Anrede", arrInhalt["Anrede"]);
                oBeleg.PutField("Vorname", arrInhalt["Vorname"]);
                oBeleg.PutField("Name", arrInhalt["Name"]);
                oBeleg.PutField("Zusatz", arrInhalt["Zusatz"]);
                oBeleg.PutField("Strasse", arrInhalt["Strasse"]);
                oBeleg.PutField("Land", arrInhalt["Land"]);
                oBeleg.PutField("Plz", arrInhalt["Plz"]);
                oBeleg.PutField("Ort", arrInhalt["Ort"]);

                arrInhalt = null;

                // The delivery address goes into table AD under the Adresstyp 'Q'+Typ+Nummer; Typ
                // 'A' and Nummer '1001' give 'QA1001'. A record found by that key through the
                // Adresstypen index is updated, otherwise a new one is appended.
                if (beleg.GetAdresse("L") != null)
                {
                    strAdresse = "Q" + beleg.Typ + beleg.Nummer;
                    oAdresse = (XFakt.OleTable)oXFakt.CreateTable("AD");
                    oAdresse.SetIndex("Adresstypen");
                    if (!oAdresse.FindKey(strAdresse))
                    {
                        oAdresse.Append();
                        oAdresse.PutField("Adresstyp", strAdresse);
                    }
                    arrInhalt = beleg.GetAdresse("L").Inhalt;
                    oAdresse.PutField("Anrede", arrInhalt["Anrede"]);
                    oAdresse.PutField("Vorname", arrInhalt["Vorname"]);
                    oAdresse.PutField("Name", arrInhalt["Name"]);
                    oAdresse.PutField("Zusatz", arrInhalt["Zusatz"]);
                    oAdresse.PutField("Strasse", arrInhalt["Strasse"]);
                    oAdresse.PutField("Land", arrInhalt["Land"]);
                    oAdresse.PutField("Plz", arrInhalt["Plz"]);
                    oAdresse.PutField("Ort", arrInhalt["Ort"]);
                    arrInhalt = null;
                    oAdresse.Post();
                }

                // Preisgruppe 'L' maps to group "0"; any other value passes its second character,
                // so 'G3' gives "3". An empty value skips this step, and a one-character value
                // other than 'L' throws in Substring.
                if (beleg.Preisgruppe != "")
                {
                    if (beleg.Preisgruppe == "L")
                    {
                        oBeleg.SetPreisgruppe("0");
                    }
                    else
                    {
                        oBeleg.SetPreisgruppe(beleg.Preisgruppe.Substring(1, 1));
                    }
                }

                if (beleg.Preistyp != "")
                {
                    oBeleg.SetPreistyp(beleg.Preistyp);
                }

                // In the free header data, Kopftext and Fusstext add trimmed, non-empty lines. Any
                // other key is a document field, written as a double when the value parses with
                // the invariant culture (so '12.5' gives 12.5), otherwise as the raw value. A
                // field that cannot be written is logged as a warning and skipped.
                if (beleg.GetDaten("Frei") != null)
                {
                    arrInhalt = beleg.GetDaten("Frei").Inhalt;
                    foreach (DictionaryEntry Feld in arrInhalt)
                    {
                        try
                        {
                            switch (Feld.Key.ToString())
                            {
                                case "Kopftext":
                                    if (Feld.Value.ToString().Trim().Length > 0)
                                    {
                                        oBeleg.AddKopftextLine(Feld.Value.ToString().Trim());
                                    }
                                    break;
                                case "Fusstext":
                                    if (Feld.Value.ToString().Trim().Length > 0)
                                    {
                                        oBeleg.AddFusstextLine(Feld.Value.ToString().Trim());
                                    }
                                    break;
                                default:
                                    strAdresse = Feld.Key.ToString();
                                    try
                                    {
                                        oBeleg.PutField(strAdresse, Convert.ToDouble(Feld.Value, CultureInfo.InvariantCulture));
                                    }
                                    catch
                                    {
                                        oBeleg.PutField(strAdresse, Feld.Value);
                                    }
                                    break;
                            }
                        }
                        catch
                        {
                            log.WarnFormat("Belegimport: Feld in freien Daten nicht vorhanden {0}", Feld.Key.ToString());
                        }
                    }
                }

                // The header is saved before positions are added, then reopened under the number
                // assigned above. Positions are created on the reopened document.
                oBeleg.Save();
                oBeleg = oXFakt.EditBeleg(beleg.Typ, beleg.Nummer);

                foreach (Position position in beleg.Positionen)
                {
                    arrInhalt = position.Inhalt;

                    oPosition = oBeleg.CreatePos(position.Typ);

                    // An unknown article number falls back to the BelegFehlerArtikel option. If
                    // that also fails, the position is skipped with continue and Fehler is set.
                    try
                    {
                        oPosition.SetArtikel(Convert.ToString(arrInhalt["Nummer"]));
                    }
                    catch (Exception ex)
                    {
                        log.WarnFormat("Artikel nicht vorhanden: {0} ({1})", arrInhalt["Nummer"], ex.Message);
                        try
                        {
                            oPosition.SetArtikel(Option.GetOption(@"BelegFehlerArtikel"));
                        }
                        catch (Exception ex2)
                        {
                            log.ErrorFormat("Artikel nicht vorhanden (F): {0} ({1})", Option.GetOption(@"BelegFehlerArtikel"), ex2.Message);
                            this.Fehler = true;
                            continue;
                        }
                    }

                    // The quantity goes as text with '.' replaced by ',', so '2.5' becomes '2,5'.
                    oPosition.SetEingabeMenge(Convert.ToString(arrInhalt["Menge"]).Replace('.', ','));
                    // Unless BelegPositionStamm is true, shop texts and prices override the
                    // article master. Empty texts are not written. Prices are parsed with the
                    // invariant culture, and Rabatt is negated, so 10 becomes -10.
                    if (!Convert.ToBoolean(Option.GetOption(@"BelegPositionStamm")))
                    {
                        if (Convert.ToString(arrInhalt["Bezeichnung"]) != String.Empty)
                        {
                            oPosition.SetBezeichnung(Convert.ToString(arrInhalt["Bezeichnung"]));
                        }
                        if (Convert.ToString(arrInhalt["Zusatztext"]) != String.Empty)
                        {
                            oPosition.SetZusatz(Convert.ToString(arrInhalt["Zusatztext"]));
                        }
                        oPosition.SetEinzelPreis(Convert.ToDouble(arrInhalt["Preis"], NumberFormatInfo.InvariantInfo));
                        if (arrInhalt.ContainsKey("Rabatt"))
                        {
                            oPosition.SetRabatt(Convert.ToDouble(arrInhalt["Rabatt"], NumberFormatInfo.InvariantInfo) * -1);
                        }
                        oPosition.SetGesamtPreis(Convert.ToDouble(arrInhalt["Gesamtpreis"], NumberFormatInfo.InvariantInfo));
                    }

                    // Position free data go to extra fields as strings. Fields that cannot be set
                    // are ignored without logging.
                    if (position.GetDaten("Frei") != null)
                    {
                        arrInhalt = position.GetDaten("Frei").Inhalt;
                        foreach (DictionaryEntry Feld in arrInhalt)
                        {
                            try
                            {
                                oPosition.PutExtraField(Feld.Key.ToString(), Feld.Value.ToString());
                            }
                            catch
                            {
                            }
                        }
                    }

                    oPosition.Save(1);
                    oPosition = null;
                }
                // The final Save stores the positions added to the reopened document.
                oBeleg.Save();
                boolSuccess = true;
            }

            return boolSuccess;
        }

        /// <summary>
        /// Iterator over shop-active articles. The first call builds and opens the query and
        /// re-reads the language settings, because sqlArtikel is null and Next throws; later calls
        /// advance the shared cursor. Each call returns one article tree. At the end it returns
        /// null and resets the cursor for the next pass.
        /// </summary>
        public WelviTix.Daten.Daten GetArtikel()
        {
            SortedList<string, string> arrFreieFelder = Funktionen.ParametersatzVerarbeiten(Option.GetOption(@"ArtikelFrei"));
            Sql sql;
            string strSql;
            try
            {
                // Any exception from Next, including the NullReferenceException on a null cursor,
                // leads to rebuilding the query in the catch.
                sqlArtikel.Next();
            }
            catch
            {
                sql = new Sql();
                sql.AddSelect("ART", new string[] { "Artikelnummer", "Bezeichnung", "Variantenartikel", "Gewicht","Preisverweis","Mengenstaffel","ShopAktiv","Rabattfaehig","Preiseinheit","Stueckliste"});
                sql.AddSelect("ART", Option.GetOption(@"SelectlineHersteller"));
                sql.AddSelect("ART", Option.GetOption(@"SelectlineShopgruppe"));
                sql.AddSelect("ART", Option.GetOption(@"SelectlineLoeschkennzeichenArtikel"));
                sql.AddSelect("ART", Option.GetOption(@"ProductIdFeld"));
                sql.AddSelect("ART", arrFreieFelder.Keys);
                // The query combines shop-active rows, the inherited Where filter and the
                // changed-since filter. A "1=0" from GetArtikelLetzteUebertragung yields no rows
                // at all.
                sql.AddWhere("ART." + this.strWhereShopAktiv);
                sql.AddWhere(Where);
                sql.AddWhere(this.GetArtikelLetzteUebertragung());
                sql.AddOrder("ART.Artikelnummer");

                strSql = sql.GetSql();
                try
                {
                    sqlArtikel = (XFakt.OleQuery)oXFakt.CreateQuery("");
                    sqlArtikel.SetSqlText(strSql);
                    sqlArtikel.OpenSql();
                    // Test mode only checks that the SQL opens, then closes the cursor and returns
                    // null so the caller's loop stops after one call.
                    if (this.Test)
                    {
                        log.InfoFormat("SQL Abfrage erfolgreich: {0}", strSql);
                    }
                }
                catch
                {
                    log.WarnFormat("SQL Abfrage fehlerhaft: {0}", strSql);
                    this.Fehler = true;
                }

                if (this.Test)
                {
                    sqlArtikel.CloseSql();
                    sqlArtikel = null;
                    return null;
                }

                // Sprachen initialisieren
                this.arrSprachen.Clear();
                // SelectlineSprachen is split on line breaks, commas, semicolons and spaces. An
                // entry 'E-en' maps mandant language E to shop language en, a single code like
                // 'de' sets the mandant language, and entries with more dashes are ignored.
                string[] strSprachen = Regex.Split(Option.GetOption(@"SelectlineSprachen"), @"[\r\n,; ]+");
                foreach (string strSprache in strSprachen)
                {
                    string[] strInterpretieren = Regex.Split(strSprache, @"[-]+");
                    if (strInterpretieren.Length == 2)
                    {
                        this.arrSprachen.Add(strInterpretieren[0], strInterpretieren[1]);
                    }
                    if (strInterpretieren.Length == 1)
                    {
                        this.strSpracheMandant = strSprache;
                    }
                }
            }

            // When the cursor is exhausted it is closed and set to null, so the next call starts a
            // fresh pass from the top.
            if (sqlArtikel.EoF())
            {
                sqlArtikel.CloseSql();
                sqlArtikel = null;
                return null;
            }

            WelviTix.Daten.Daten varArtikel = new WelviTix.Daten.Daten("Artikel");
            WelviTix.Daten.Daten varArtikelDaten;

            log.DebugFormat("Artikel: {0}, Bezeichnung: {1}",
                sqlArtikel.GetField("ART_Artikelnummer"),
                sqlArtikel.GetField("ART_Bezeichnung"));


            varArtikel.AddAttribut("Nummer", sqlArtikel.GetField("ART_Artikelnummer"));
            // Option-defined columns are read through SelectlineGetField. When the option is
            // empty, it returns "" instead of touching the query.
            varArtikel.AddAttribut("Gruppe", this.SelectlineGetField(ref sqlArtikel, "ART", Option.GetOption(@"SelectlineShopgruppe")));
            varArtikel.AddAttribut("Loeschen", Convert.ToInt32(this.SelectlineGetField(ref sqlArtikel, "ART", Option.GetOption(@"SelectlineLoeschkennzeichenArtikel"))));
            varArtikel.AddAttribut("Rabattfaehig", Convert.ToInt32(sqlArtikel.GetField("ART_Rabattfaehig")));
            varArtikel.AddAttribut("Stueckliste", sqlArtikel.GetField("ART_Stueckliste"));

            varArtikel.AddDaten(new WelviTix.Daten.Daten("Hersteller", this.SelectlineGetField(ref sqlArtikel, "ART", Option.GetOption(@"SelectlineHersteller"))));
            varArtikel.AddDaten(new WelviTix.Daten.Daten("Gewicht", sqlArtikel.GetField("ART_Gewicht")));
            varArtikel.AddDaten(new WelviTix.Daten.Daten("Preisverweis", sqlArtikel.GetField("ART_Preisverweis")));
            varArtikel.AddDaten(new WelviTix.Daten.Daten("Mengenstaffel", sqlArtikel.GetField("ART_Mengenstaffel")));
            varArtikel.AddDaten(new WelviTix.Daten.Daten("Variantenartikel", sqlArtikel.GetField("ART_Variantenartikel")));
            varArtikel.AddDaten(new WelviTix.Daten.Daten("Preiseinheit", sqlArtikel.GetField("ART_Preiseinheit")));
            varArtikel.AddDaten(new WelviTix.Daten.Daten("ProduktId", this.SelectlineGetField(ref sqlArtikel, "ART", Option.GetOption(@"ProductIdFeld"))));

            // Order matters: GetArtikelSteuer must run before GetArtikelPreise, which reads the
            // Steuer value. GetArtikelZubehoer_10 extends the Gruppe attribute set above.
            this.GetArtikelText(ref varArtikel);
            this.GetArtikelSteuer(ref varArtikel);
            this.GetArtikelLager(ref varArtikel);
            this.GetArtikelPreise(ref varArtikel);
            this.GetArtikelVarianten(ref varArtikel);
            this.GetArtikelZubehoer(ref varArtikel);
            this.GetArtikelZubehoer_10(ref varArtikel);
            if (Convert.ToBoolean(Option.GetOption(@"BilderUebertragen")))
            {
                this.GetArtikelBild(ref varArtikel);
            }

            // ArtikelFrei maps column names (keys) to output names (values). Each column becomes a
            // child of Freie under its mapped name.
            varArtikelDaten = varArtikel.AddDaten(new WelviTix.Daten.Daten("Freie"));
            foreach (KeyValuePair<string, string> pair in arrFreieFelder)
            {
                varArtikelDaten.AddDaten(new WelviTix.Daten.Daten(pair.Value, this.SelectlineGetField(ref sqlArtikel, "ART", pair.Key)));
            }

            return varArtikel;
        }

        /// <summary>
        /// Adds variant data for articles with a non-empty Variantenartikel. It lists shop-active
        /// articles sharing that value and having ARTVARI rows. For this article it adds the
        /// comma-joined feature values as Merkmal in the mandant language and in every shop
        /// language. It also sets Variante to "" or to the number of the first listed article.
        /// </summary>
        private void GetArtikelVarianten(ref WelviTix.Daten.Daten varArtikel)
        {
            Sql sql = new Sql();
            string strSql = "";
            XFakt.OleQuery q;
            XFakt.OleQuery qM;
            WelviTix.Daten.Daten varMerkmal = null;
            string strArtikelnummer = varArtikel.GetAttribut("Nummer");
            string strVariant = varArtikel.GetWert("Variantenartikel");
            if (strVariant == "")
            {
                return;
            }

            sql.AddSelect("ART", new string[] { "Artikelnummer", "ShopAktiv", "Variantenartikel" });
            sql.AddSelect("ARTVARI", new string[] { "Typ" });
            sql.AddJoin("ARTVARI", "ARTVARI.Artikelnummer=ART.Artikelnummer");
            sql.AddWhere("ART." + this.strWhereShopAktiv);
            sql.AddWhere(string.Format("ART.Variantenartikel='{0}'", SqlText(strVariant)));
            sql.AddWhere("not ART.Variantenartikel is null");
            sql.AddOrder("ART.Variantenartikel");
            // distinct collapses join rows that repeat the same selected values, since each
            // ARTVARI row of an article multiplies the ART row.
            strSql = sql.GetSql("distinct");
            q = (XFakt.OleQuery)oXFakt.CreateQuery("");
            q.SetSqlText(strSql);
            q.OpenSql();
            if (Convert.ToInt32(q.RecordCount()) == 0)
            {
                q.CloseSql();
                return;
            }

            q.First();
            int i = 0;
            // This holds the article number of the first row only; it is not updated to the row
            // just before.
            string strVorgaenger = "";
            while (!q.EoF())
            {
                if (i == 0)
                {
                    strVorgaenger = Convert.ToString(q.GetField("ART_Artikelnummer"));
                }
                if (strArtikelnummer == Convert.ToString(q.GetField("ART_Artikelnummer")))
                {
                    // The second query joins the feature descriptions (MERKMALD) through
                    // IdAuspraegung and orders by feature, then value, so the joined text has a
                    // stable order.
                    sql.AddSelect("ARTVARI", new string[] { "Artikelnummer", "Typ", "IdMerkmal", "IdAuspraegung" });
                    sql.AddSelect("MERKMALD", new string[] { "Bezeichnung" });
                    sql.AddJoin("MERKMALD", "MERKMALD.Id=ARTVARI.IdAuspraegung");
                    sql.AddWhere(string.Format("ARTVARI.Artikelnummer='{0}'", SqlText(strArtikelnummer)));
                    sql.AddOrder("ARTVARI.IdMerkmal");
                    sql.AddOrder("ARTVARI.IdAuspraegung");
                    strSql = sql.GetSql();
                    qM = (XFakt.OleQuery)oXFakt.CreateQuery("");
                    qM.SetSqlText(strSql);
                    qM.OpenSql();
                    string strMerkmal = "";
                    // The text is built as 'value1, value2' from every MERKMALD_Bezeichnung row.
                    while (!Convert.ToBoolean(qM.EoF()))
                    {
                        if (strMerkmal != "")
                        {
                            strMerkmal += ", ";
                        }
                        strMerkmal += Convert.ToString(qM.GetField("MERKMALD_Bezeichnung"));
                        qM.Next();
                    }
                    qM.CloseSql();

                    varMerkmal = varArtikel.AddDaten(new WelviTix.Daten.Daten("Merkmal", strMerkmal));
                    varMerkmal.AddAttribut("Sprache", this.strSpracheMandant);

                    // The same feature text is added once more for each shop language; it is not
                    // translated.
                    foreach (DictionaryEntry pair in this.arrSprachen)
                    {
                        string strLanguage = pair.Value.ToString();
                        varMerkmal = varArtikel.AddDaten(new WelviTix.Daten.Daten("Merkmal", strMerkmal));
                        varMerkmal.AddAttribut("Sprache",strLanguage);
                    }
                    // The article in the first row gets an empty Variante; later ones point to the
                    // first row's number. With rows V1, V2 and V3, V1 gets "" and V2 and V3 get
                    // 'V1'.
                    if (i == 0)
                    {
                        varArtikel.AddAttribut("Variante", "");
                    }
                    else
                    {
                        varArtikel.AddAttribut("Variante", strVorgaenger);
                    }
                }
                i++;

                q.Next();
            }
            q.CloseSql();
        }

        /// <summary>
        /// Adds each alternative article with ARTALTER Id 'ZH' of this shop-active article as a
        /// Zubehoer child, ordered by alternative article number.
        /// </summary>
        private void GetArtikelZubehoer(ref WelviTix.Daten.Daten varArtikel)
        {
            Sql sql = new Sql();
            string strSql = "";
            XFakt.OleQuery q;
            string strArtikelnummer = varArtikel.GetAttribut("Nummer");

            sql.AddSelect("ART", new string[] { "Artikelnummer", "ShopAktiv" });
            sql.AddSelect("ARTALTER", new string[] { "Id", "AlternativArtikel" });
            sql.AddJoin("ARTALTER", "ARTALTER.Artikelnummer=ART.Artikelnummer");
            sql.AddWhere("ART." + this.strWhereShopAktiv);
            sql.AddWhere(string.Format("ART.Artikelnummer='{0}'", SqlText(strArtikelnummer)));
            sql.AddWhere("ARTALTER.Id='ZH'");
            sql.AddOrder("ART.Artikelnummer");
            sql.AddOrder("ARTALTER.AlternativArtikel");
            strSql = sql.GetSql();
            q = (XFakt.OleQuery)oXFakt.CreateQuery("");
            q.SetSqlText(strSql);
            q.OpenSql();
            if (Convert.ToInt32(q.RecordCount()) == 0)
            {
                q.CloseSql();
                return;
            }

            q.First();
            while (!q.EoF())
            {
                varArtikel.AddDaten(new WelviTix.Daten.Daten("Zubehoer", this.SelectlineGetField(ref q, "ARTALTER", "AlternativArtikel")));
                q.Next();
            }
            q.CloseSql();

        }
        /// <summary>
        /// Appends the article numbers listed in ZUBEHOER for this article, ordered by Pos, to the
        /// comma-separated Gruppe attribute. For Gruppe '10, 20' and accessories A1 and A2, the
        /// result is '10,20,A1,A2'. Any exception ends the method without logging.
        /// </summary>
        private void GetArtikelZubehoer_10(ref WelviTix.Daten.Daten varArtikel)
        {

            Sql sql = new Sql();
            string strSql = "";
            XFakt.OleQuery q;
            ArrayList gruppe = new ArrayList();
            ArrayList accessoires = new ArrayList();
            string accessoireText = "";
            string strArtikelnummer = varArtikel.GetAttribut("Nummer");
            sql.AddSelect("ZUBEHOER", new string[] { "ArtArtikelnummer", "Pos" });
            sql.AddSelect("ART", new string[] { "ShopAktiv" });
            sql.AddJoin("ART", "ART.Artikelnummer=ZUBEHOER.Artikelnummer");
            sql.AddWhere("ART." + this.strWhereShopAktiv);
            sql.AddWhere(string.Format("ZUBEHOER.Artikelnummer='{0}'", SqlText(strArtikelnummer)));
            sql.AddOrder("ZUBEHOER.Pos");
            strSql = sql.GetSql();
            try
            {
                q = (XFakt.OleQuery)oXFakt.CreateQuery("");
                q.SetSqlText(strSql);
                q.OpenSql();
                if (Convert.ToInt32(q.RecordCount()) == 0)
                {
                    q.CloseSql();
                    return;
                }

                q.First();
                while (!q.EoF())
                {
                    accessoires.Add(this.SelectlineGetField(ref q, "ZUBEHOER", "ArtArtikelnummer"));
                    q.Next();
                }
                q.CloseSql();
                accessoireText = varArtikel.GetAttribut("Gruppe");
                // Spaces are removed before splitting, so '10, 20' yields the parts '10' and '20'.
                accessoireText = accessoireText.Replace(" ", "");
                gruppe.AddRange(accessoireText.Split(','));
                gruppe.AddRange(accessoires);
                varArtikel.AddAttribut("Gruppe", Funktionen.Implode(",", gruppe));


            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds the tax rate currently valid for the article's sales tax code. It uses the
        /// Preisverweis article when one is set. Rows are ordered newest GueltigAb first, and the
        /// first one not in the future wins. If none qualifies, no Steuer is added.
        /// </summary>
        private void GetArtikelSteuer(ref WelviTix.Daten.Daten varArtikel)
        {
            Sql sql = new Sql();
            string strSql = "";
            double dblSteuer;
            DateTime dtGueltigAb;
            XFakt.OleQuery q;
            DateTime dtHeute = DateTime.Now;
            string strArtikelnummer = varArtikel.GetAttribut("Nummer");
            if (varArtikel.GetWert("Preisverweis") != "")
            {
                strArtikelnummer = varArtikel.GetWert("Preisverweis");
            }

            sql.AddSelect("ART", new string[] { "Artikelnummer", "SSVerkauf" });
            sql.AddSelect("USDETAIL", new string[] { "Steuer", "GueltigAb" });
            sql.AddJoin("USDETAIL", "USDETAIL.Steuercode=ART.SSVerkauf");
            sql.AddWhere(string.Format("ART.Artikelnummer='{0}'", SqlText(strArtikelnummer)));
            sql.AddOrder("USDETAIL.GueltigAb desc");
            strSql = sql.GetSql();
            q = (XFakt.OleQuery)oXFakt.CreateQuery("");
            q.SetSqlText(strSql);
            q.OpenSql();
            if (Convert.ToInt32(q.RecordCount()) == 0)
            {
                q.CloseSql();
                return;
            }

            q.First();

            while (!q.EoF())
            {
                dblSteuer = Convert.ToDouble(q.GetField("USDETAIL_Steuer"));
                try
                {
                    dtGueltigAb = Convert.ToDateTime(q.GetField("USDETAIL_GueltigAb"));
                }
                catch
                {
                    // An unreadable validity date counts as always valid, so that row is taken if
                    // it is reached.
                    dtGueltigAb = DateTime.MinValue;
                }

                if (dtHeute >= dtGueltigAb)
                {
                    varArtikel.AddDaten(new WelviTix.Daten.Daten("Steuer", dblSteuer));
                    break;
                }
                q.Next();
            }
            q.CloseSql();
        }

        /// <summary>
        /// Builds all price entries of an article. It derives purchase-based calculation values and
        /// reads price groups with their gross flag. It then adds the list price, then one entry
        /// per still-valid ARPREIS row of type A, K, G or empty. Tiers and discounts come from
        /// GetStaffelPreise and GetRabatt. Uses the Preisverweis article when set and needs the
        /// Steuer value from GetArtikelSteuer.
        /// </summary>
        private void GetArtikelPreise(ref WelviTix.Daten.Daten varArtikel)
        {
            Sql sql = new Sql();
            Sql sqlGruppe;
            string strSql = "";
            XFakt.OleQuery q;
            XFakt.OleQuery qGruppe;
            XFakt.OleQuery qStaffel;
            SortedList arrKalkulation = new SortedList();
            SortedList arrGruppe = new SortedList();
            WelviTix.Daten.Daten varPreis = null;
            DateTime dtHeute = DateTime.Now;
            string strArtikelnummer = varArtikel.GetAttribut("Nummer");
            if (varArtikel.GetWert("Preisverweis") != "")
            {
                strArtikelnummer = varArtikel.GetWert("Preisverweis");
            }

            double dblSteuer = Convert.ToDouble(varArtikel.GetWert("Steuer"));

            sql.AddSelect("ART", new string[] { "Artikelnummer","Mengenstaffel" });
            sql.AddSelect("ARKALK", new string[] {  "AutoKalk", "Kalkschema",
                                                    "ESPreis", "MittlererEK", "KleinsterEK", "GroessterEK",
                                                    "AufschlagES", "AufschlagESAbs", "AufschlagKP", "AufschlagKPAbs", 
                                                    "AutoLPreis", "Listenpreis",
                                                    "AutoPreisTyp","RundungTyp"});
            sql.AddSelect("KALKULAT", new string[] {"AufESRel","AufESAbs", "AufKPRel", "AufKPAbs", "RundungsTyp", "AutoLP", "PreisTyp",
                                                    "KWert1","KWert2","KWert3","KWert4","KWert5","KWert6","KWert7","KWert8","KWert9"});
            sql.AddSelect("ARPREIS", new string[] { "Preistyp", "TypNummer", "Preis", "Kalkulationswert", "VonDatum","BisDatum",
                                                    "Steuertyp","Mengenstaffel","Menge" });
            sql.AddJoin("ARKALK", "ART.Artikelnummer=ARKALK.Artikelnummer");
            sql.AddJoin("ARPREIS", "ART.Artikelnummer=ARPREIS.Artikelnummer");
            sql.AddJoin("KALKULAT", "ARKALK.Kalkschema=KALKULAT.Nummer");
            sql.AddWhere(string.Format("ART.Artikelnummer='{0}'", SqlText(strArtikelnummer)));
            // Only rows without a quantity are base prices; rows with a quantity are tier prices,
            // read by GetStaffelPreise.
            sql.AddWhere("(ARPREIS.Menge=0 or ARPREIS.Menge is null)");
            sql.AddOrder("ARPREIS.VonDatum desc");
            strSql = sql.GetSql();
            q = (XFakt.OleQuery)oXFakt.CreateQuery("");
            q.SetSqlText(strSql);
            q.OpenSql();

            // Kalkulationsdaten
            if (Convert.ToInt32(q.RecordCount()) == 0)
            {
                q.CloseSql();
                return;
            }

            // Calculation fields are taken from the first row, since the ARKALK and KALKULAT
            // columns repeat on every joined ARPREIS row.
            string strKalkulationsschema = Convert.ToString(q.GetField("ARKALK_Kalkschema"));
            string strAutoKalk = Convert.ToString(q.GetField("ARKALK_AutoKalk"));
            double dblES = Convert.ToDouble(q.GetField("ARKALK_ESPreis"));
            double dblMES = Convert.ToDouble(q.GetField("ARKALK_MittlererEK"));
            double dblKES = Convert.ToDouble(q.GetField("ARKALK_KleinsterEK"));
            double dblGES = Convert.ToDouble(q.GetField("ARKALK_GroessterEK"));

            // AutoKalk picks the purchase price base: M the average, L the smallest, G the largest
            // purchase price, and any other value the ESPreis.
            arrKalkulation["EP"] = dblES;
            if (strAutoKalk == "M")
            {
                arrKalkulation["EP"] = dblMES;
            }

            if (strAutoKalk == "L")
            {
                arrKalkulation["EP"] = dblKES;
            }

            if (strAutoKalk == "G")
            {
                arrKalkulation["EP"] = dblGES;
            }
            // Without a calculation schema, the article's own markups and settings apply;
            // otherwise those of the KALKULAT schema do.
            if (strKalkulationsschema == "")
            {
                arrKalkulation["EPRel"] = Convert.ToDouble(q.GetField("ARKALK_AufschlagES"));
                arrKalkulation["EPAbs"] = Convert.ToDouble(q.GetField("ARKALK_AufschlagESAbs"));
                arrKalkulation["KPRel"] = Convert.ToDouble(q.GetField("ARKALK_AufschlagKP"));
                arrKalkulation["KPAbs"] = Convert.ToDouble(q.GetField("ARKALK_AufschlagKPAbs"));
                arrKalkulation["AutoListenPreis"] = Convert.ToString(q.GetField("ARKALK_AutoLPreis"));
                arrKalkulation["PreisTyp"] = Convert.ToInt32(q.GetField("ARKALK_AutoPreisTyp"));
                arrKalkulation["Rundung"] = Convert.ToInt32(q.GetField("ARKALK_RundungTyp"));
            }
            else
            {
                arrKalkulation["EPRel"] = Convert.ToDouble(q.GetField("KALKULAT_AufESRel"));
                arrKalkulation["EPAbs"] = Convert.ToDouble(q.GetField("KALKULAT_AufESAbs"));
                arrKalkulation["KPRel"] = Convert.ToDouble(q.GetField("KALKULAT_AufKPRel"));
                arrKalkulation["KPAbs"] = Convert.ToDouble(q.GetField("KALKULAT_AufKPAbs"));
                arrKalkulation["AutoListenPreis"] = Convert.ToString(q.GetField("KALKULAT_AutoLP"));
                arrKalkulation["PreisTyp"] = Convert.ToInt32(q.GetField("KALKULAT_PreisTyp"));
                arrKalkulation["Rundung"] = Convert.ToInt32(q.GetField("KALKULAT_RundungsTyp"));
            }

            // KP = EP*(100+EPRel)/100 + EPAbs and LP = KP*(100+KPRel)/100 + KPAbs. With EP 50,
            // EPRel 20 and EPAbs 2, KP is 62. With KPRel 10 and KPAbs 0, LPBerechnet is 68.2.
            double dblWert = Convert.ToDouble(arrKalkulation["EP"]) * (100 + Convert.ToDouble(arrKalkulation["EPRel"])) / 100;
            arrKalkulation["KP"] = dblWert + Convert.ToDouble(arrKalkulation["EPAbs"]);
            dblWert = Convert.ToDouble(arrKalkulation["KP"]) * (100 + Convert.ToDouble(arrKalkulation["KPRel"])) / 100;
            arrKalkulation["LPBerechnet"] = dblWert + Convert.ToDouble(arrKalkulation["KPAbs"]);
            // AutoListenPreis 'A' takes the computed list price; otherwise the stored Listenpreis
            // is used.
            if (Convert.ToString(arrKalkulation["AutoListenPreis"]) == "A")
            {
                arrKalkulation["LP"] = arrKalkulation["LPBerechnet"];
            }
            else
            {
                arrKalkulation["LP"] = Convert.ToDouble(q.GetField("ARKALK_Listenpreis"));
            }

            // GetStaffelPreise reads these attributes back to decide whether G prices get tiers.
            varArtikel.AddAttribut("Kalkschema", strKalkulationsschema);
            varArtikel.AddAttribut("Kalktyp", arrKalkulation["PreisTyp"]);
            varArtikel.AddAttribut("Rundung", arrKalkulation["Rundung"]);

            sqlGruppe = new Sql();
            sqlGruppe.AddSelect("GRUPPEN", new string[] { "Nummer", "Zusatz", "Bezeichnung" });
            // Price groups with Id 'PG'. If this query fails, a message box is shown and the
            // method returns before any price is added.
            sqlGruppe.AddWhere("GRUPPEN.Id='PG'");
            strSql = sqlGruppe.GetSql();
            qGruppe = (XFakt.OleQuery)oXFakt.CreateQuery("");
            try
            {
                qGruppe.SetSqlText(strSql);
                qGruppe.OpenSql();
            }
            catch
            {
                MessageBox.Show("Preisgruppen konnten nicht ermittelt werden.",
                                string.Format("Artikel '{0}'", strArtikelnummer),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                return;
            }
            while (!qGruppe.EoF())
            {
                string strGruppe = Convert.ToString(qGruppe.GetField("GRUPPEN_Nummer"));
                string strZusatz = Convert.ToString(qGruppe.GetField("GRUPPEN_Zusatz"));
                // Zusatz 'BRUTTO' marks groups whose stored prices include tax. SortedList.Add
                // throws on a duplicate group number.
                arrGruppe.Add(strGruppe, (strZusatz == "BRUTTO"));
                qGruppe.Next();
            }
            qGruppe.CloseSql();

            // From here on, LP comes from the server's Listenpreis, and KP from a scratch document
            // unless Stueckliste is 'K'. These replace the values derived above.
            arrKalkulation["LP"] = oXFakt.Listenpreis(strArtikelnummer);
            if (varArtikel.GetAttribut("Stueckliste") != "K")
            {
                arrKalkulation["KP"] = GetKalkulationsPreis(strArtikelnummer);
            }

            // The list price entry always comes first, with Kennung 'L', today as its start and no
            // end. It gets discounts but no tiers.
            varPreis = varArtikel.AddDaten(new WelviTix.Daten.Daten("Preis"));
            varPreis.AddAttribut("Kennung", "L");
            varPreis.AddAttribut("Nummer", "");
            varPreis.AddDaten(new WelviTix.Daten.Daten("Wert", arrKalkulation["LP"]));
            varPreis.AddDaten(new WelviTix.Daten.Daten("VonDatum", dtHeute));
            varPreis.AddDaten(new WelviTix.Daten.Daten("BisDatum", ""));
            this.GetRabatt(ref varArtikel, ref varPreis);

            // Preise nach Typ holen
            Boolean bolStaffel = false;
            q.First();
            while (!q.EoF())
            {
                double dblKWert;
                string strPreistyp = Convert.ToString(q.GetField("ARPREIS_Preistyp"));
                string strTypNummer = Convert.ToString(q.GetField("ARPREIS_TypNummer"));
                string strMengenstaffel = Convert.ToString(q.GetField("ARPREIS_Mengenstaffel"));
                dblWert = Convert.ToDouble(q.GetField("ARPREIS_Preis"));
                dblKWert = Convert.ToDouble(q.GetField("ARPREIS_Kalkulationswert"));
                DateTime dtVonDatum;
                string strDtVonDatum = "";
                Boolean boolTypKalk = (Convert.ToString(q.GetField("ARPREIS_Steuertyp")) == "B");
                try
                {
                    dtVonDatum = Convert.ToDateTime(q.GetField("ARPREIS_VonDatum"));
                    strDtVonDatum = dtVonDatum.ToString();
                }
                catch
                {
                    dtVonDatum = dtHeute;
                    strDtVonDatum = "";
                }

                DateTime dtBisDatum;
                string strBisDatum = "";
                try
                {
                    dtBisDatum = Convert.ToDateTime(q.GetField("ARPREIS_BisDatum"));
                    strBisDatum = dtBisDatum.ToString();
                    // The fixed sentinel date compared here, like an unreadable end date, means
                    // the price has no end.
                    if (dtBisDatum.CompareTo(new DateTime(1899, 12, 30, 0, 0, 0)) == 0)
                    {
                        dtBisDatum = DateTime.MaxValue;
                        strBisDatum = "";
                    }
                }
                catch
                {
                    dtBisDatum = DateTime.MaxValue;
                    strBisDatum = "";
                }


                // Prices whose end date has passed are skipped; rows without an end never are.
                if (dtBisDatum < dtHeute)
                {
                    q.Next();
                    continue;
                }
                switch (strPreistyp)
                {
                    // Action price: the gross flag comes from price group 'A'. The stored price is
                    // passed through unchanged, net of tax when gross and divided by Preiseinheit.
                    case "A":
                        // Aktionspreis
                        dblWert = this.GetPreis(-1, Convert.ToDouble(arrKalkulation["KP"]), Convert.ToDouble(arrKalkulation["LP"]), dblWert, Convert.ToBoolean(arrGruppe["A"]), dblSteuer, 0, ref varArtikel);
                        varPreis = varArtikel.AddDaten(new WelviTix.Daten.Daten("Preis"));
                        varPreis.AddAttribut("Kennung", "A");
                        varPreis.AddAttribut("Nummer", "");
                        varPreis.AddAttribut("Brutto", Convert.ToBoolean(arrGruppe["A"]));
                        varPreis.AddDaten(new WelviTix.Daten.Daten("Wert", dblWert));
                        varPreis.AddDaten(new WelviTix.Daten.Daten("VonDatum", strDtVonDatum));
                        varPreis.AddDaten(new WelviTix.Daten.Daten("BisDatum", strBisDatum));
                        varPreis.AddDaten(new WelviTix.Daten.Daten("Mengenstaffel", strMengenstaffel));
                        this.GetStaffelPreise(ref varArtikel, ref varPreis);
                        this.GetRabatt(ref varArtikel, ref varPreis);
                        break;
                    // Customer price: the gross flag comes from the row's Steuertyp 'B', and the
                    // type number identifies the customer price group.
                    case "K":
                        // Kundenpreisgruppe
                        dblWert = this.GetPreis(-1, Convert.ToDouble(arrKalkulation["KP"]), Convert.ToDouble(arrKalkulation["LP"]), dblWert, boolTypKalk, dblSteuer, 0, ref varArtikel);
                        varPreis = varArtikel.AddDaten(new WelviTix.Daten.Daten("Preis"));
                        varPreis.AddAttribut("Kennung", "K");
                        varPreis.AddAttribut("Nummer", strTypNummer);
                        varPreis.AddAttribut("Brutto", boolTypKalk);
                        varPreis.AddDaten(new WelviTix.Daten.Daten("Wert", dblWert));
                        varPreis.AddDaten(new WelviTix.Daten.Daten("VonDatum", strDtVonDatum));
                        varPreis.AddDaten(new WelviTix.Daten.Daten("BisDatum", strBisDatum));
                        varPreis.AddDaten(new WelviTix.Daten.Daten("Mengenstaffel", strMengenstaffel));
                        this.GetStaffelPreise(ref varArtikel, ref varPreis);
                        this.GetRabatt(ref varArtikel, ref varPreis);
                        break;
                    case "G":
                    case "":
                        // Calculation type -1 means stored prices per group. Each row with a
                        // TypNummer becomes one entry 'G'+TypNummer, and rows without one are
                        // ignored.
                        if (Convert.ToInt32(arrKalkulation["PreisTyp"]) == -1)
                        {
                            // Durch Workaround per Option
                            if (strTypNummer != "")
                            {
                                dblWert = this.GetPreis(Convert.ToInt32(arrKalkulation["PreisTyp"]), Convert.ToDouble(arrKalkulation["KP"]), Convert.ToDouble(arrKalkulation["LP"]), dblWert, Convert.ToBoolean(arrGruppe[strTypNummer]), dblSteuer, 0, ref varArtikel);
                                varPreis = varArtikel.AddDaten(new WelviTix.Daten.Daten("Preis"));
                                varPreis.AddAttribut("Kennung", "G" + strTypNummer);
                                varPreis.AddAttribut("Nummer", strTypNummer);
                                varPreis.AddAttribut("Brutto", Convert.ToBoolean(arrGruppe[strTypNummer]));
                                varPreis.AddDaten(new WelviTix.Daten.Daten("Wert", dblWert));
                                varPreis.AddDaten(new WelviTix.Daten.Daten("VonDatum", strDtVonDatum));
                                varPreis.AddDaten(new WelviTix.Daten.Daten("BisDatum", ""));
                                varPreis.AddDaten(new WelviTix.Daten.Daten("Mengenstaffel", strMengenstaffel));
                                this.GetStaffelPreise(ref varArtikel, ref varPreis);
                                this.GetRabatt(ref varArtikel, ref varPreis);
                            }
                            break;
                        }

                        // Without a schema, the row's Kalkulationswert is applied by GetPreis to
                        // KP or LP according to the calculation type, with rounding.
                        if ((strKalkulationsschema == "") && strTypNummer != "")
                        {
                            // Kunden per Kalkulierten- bzw. EK-Preis
                            if (strTypNummer != "")
                            {
                                dblWert = this.GetPreis(Convert.ToInt32(arrKalkulation["PreisTyp"]), Convert.ToDouble(arrKalkulation["KP"]), Convert.ToDouble(arrKalkulation["LP"]), dblKWert, Convert.ToBoolean(arrGruppe[strTypNummer]), dblSteuer, Convert.ToInt32(arrKalkulation["Rundung"]), ref varArtikel);
                                varPreis = varArtikel.AddDaten(new WelviTix.Daten.Daten("Preis"));
                                varPreis.AddAttribut("Kennung", "G" + strTypNummer);
                                varPreis.AddAttribut("Nummer", strTypNummer);
                                varPreis.AddAttribut("Brutto", Convert.ToBoolean(arrGruppe[strTypNummer]));
                                varPreis.AddDaten(new WelviTix.Daten.Daten("Wert", dblWert));
                                varPreis.AddDaten(new WelviTix.Daten.Daten("VonDatum", strDtVonDatum));
                                varPreis.AddDaten(new WelviTix.Daten.Daten("BisDatum", ""));
                                varPreis.AddDaten(new WelviTix.Daten.Daten("Mengenstaffel", strMengenstaffel));
                                this.GetStaffelPreise(ref varArtikel, ref varPreis);
                                this.GetRabatt(ref varArtikel, ref varPreis);
                            }
                        }
                        else
                        {
                            // With a schema, prices do not depend on the row. bolStaffel ensures
                            // the group loop runs once per article, however many rows follow.
                            if (!bolStaffel)
                            {
                                bolStaffel = true;
                                // mehrere Kundengruppen
                                for (int i = 0; i < arrGruppe.Count; i++)
                                {
                                    string strKey = Convert.ToString(arrGruppe.GetKey(i));
                                    Boolean boolBrutto = Convert.ToBoolean(arrGruppe[strKey]);
                                    try
                                    {
                                        // The schema value for the group is read from
                                        // KALKULAT_KWert plus the group number; only KWert1 to
                                        // KWert9 are selected. If reading it fails, the group is
                                        // skipped.
                                        dblKWert = Convert.ToDouble(q.GetField("KALKULAT_KWert" + strKey));
                                    }
                                    catch
                                    {
                                        continue;
                                    }

                                    dblWert = this.GetPreis(Convert.ToInt32(arrKalkulation["PreisTyp"]), Convert.ToDouble(arrKalkulation["KP"]), Convert.ToDouble(arrKalkulation["LP"]), dblKWert, boolBrutto, dblSteuer, Convert.ToInt32(arrKalkulation["Rundung"]), ref varArtikel);
                                    varPreis = varArtikel.AddDaten(new WelviTix.Daten.Daten("Preis"));
                                    varPreis.AddAttribut("Kennung", "G" + strKey);
                                    varPreis.AddAttribut("Nummer", strKey);
                                    varPreis.AddAttribut("Brutto", boolBrutto);
                                    varPreis.AddDaten(new WelviTix.Daten.Daten("Wert", dblWert));
                                    varPreis.AddDaten(new WelviTix.Daten.Daten("VonDatum", dtHeute));
                                    varPreis.AddDaten(new WelviTix.Daten.Daten("BisDatum", ""));
                                    // The group's Mengenstaffel is attached from the ARPREIS rows
                                    // of this article and group with a non-negative
                                    // Kalkulationswert, read right after opening the query.
                                    sqlGruppe.AddSelect("ARPREIS", new string[] { "Mengenstaffel", "VonDatum"});
                                    sqlGruppe.AddWhere(string.Format("ARPREIS.Artikelnummer='{0}'", SqlText(strArtikelnummer)));
                                    sqlGruppe.AddWhere(string.Format("ARPREIS.TypNummer='{0}'", SqlText(strKey)));
                                    sqlGruppe.AddWhere("ARPREIS.Kalkulationswert>=0");
                                    sqlGruppe.AddOrder("ARPREIS.VonDatum");
                                    strSql = sqlGruppe.GetSql();
                                    qStaffel = (XFakt.OleQuery)oXFakt.CreateQuery("");
                                    qStaffel.SetSqlText(strSql);
                                    qStaffel.OpenSql();
                                    if (Convert.ToInt32(qStaffel.RecordCount()) > 0)
                                    {
                                        varPreis.AddDaten(new WelviTix.Daten.Daten("Mengenstaffel", qStaffel.GetField("ARPREIS_Mengenstaffel")));
                                    }
                                    qStaffel.CloseSql();

                                    this.GetStaffelPreise(ref varArtikel, ref varPreis);
                                    this.GetRabatt(ref varArtikel, ref varPreis);
                                }
                            }
                        }

                        break;
                    default:
                        break;
                }
                q.Next();
            }

            q.CloseSql();
        }

        /// <summary>
        /// Lets the server compute the calculated price. It uses a scratch document of type 'A'
        /// numbered 'ElnoRex', opened by EditBeleg or created when that throws. A position for the
        /// article is added and its KalkpreisEuro read, then the document is saved and deleted. Any
        /// failure logs the server's LetzterFehler message, sets Fehler and returns 0 or the value
        /// read before the failure.
        /// </summary>
        private double GetKalkulationsPreis(string artikelnummer)
        {
            XFakt.OleBeleg oBeleg = null;
            XFakt.OlePos oPos = null;
            double dblBetrag = 0.0;

            string strTyp = "A";
            string strBelegnummer = "ElnoRex";


            try
            {
                try
                {

                    oBeleg = oXFakt.EditBeleg(strTyp, strBelegnummer);

                }
                catch
                {
                    oBeleg = oXFakt.NeuerBelegAuto(strTyp, strBelegnummer);

                }
                oPos = oBeleg.CreatePos(strTyp);
                oPos.SetArtikel(artikelnummer);
                dblBetrag = oPos.KalkpreisEuro;
                oBeleg.Save();
                oXFakt.DeleteBeleg(strTyp, strBelegnummer);
            }
            catch
            {
                log.ErrorFormat("ElnoRex Beleg kann nicht erzeugt werden! ({0})", oXFakt.LetzterFehler().Meldung);
                this.Fehler = true;
            }

            return dblBetrag;

        }

        /// <summary>
        /// Adds tier prices (Staffel children with Menge and Wert) to one price entry. It reads
        /// ARPREIS rows with quantity &gt; 0 of the same article, price type letter, type number
        /// and, when set, start date, ordered by ascending quantity.
        /// </summary>
        private void GetStaffelPreise(ref WelviTix.Daten.Daten varArtikel, ref WelviTix.Daten.Daten varPreis)
        {
            Sql sql = new Sql();
            string strSql = "";
            XFakt.OleQuery q;
            WelviTix.Daten.Daten varStaffel = null;
            string strArtikelnummer = varArtikel.GetAttribut("Nummer");
            if (varArtikel.GetWert("Preisverweis") != "")
            {
                strArtikelnummer = varArtikel.GetWert("Preisverweis");
            }

            double dblSteuer = Convert.ToDouble(varArtikel.GetWert("Steuer"));
            string strKalkulationsschema = varArtikel.GetAttribut("Kalkschema");
            int intKalktyp = Convert.ToInt32(varArtikel.GetAttribut("Kalktyp"));

            Boolean boolBrutto = Convert.ToBoolean(varPreis.GetAttribut("Brutto"));
            // Only the first letter of the Kennung is the stored price type, so 'G3' queries type
            // 'G'.
            string strKennung = varPreis.GetAttribut("Kennung").Substring(0, 1);
            string strNummer = varPreis.GetAttribut("Nummer");
            string strVonDatum = varPreis.GetWert("VonDatum");

            // G entries get tiers only with no calculation schema and calculation type -1, that
            // is, when their prices are stored rather than calculated.
            if (strKennung == "G")
            {
                if (strKalkulationsschema != "")
                {
                    return;
                }

                if (intKalktyp != -1)
                {
                    return;
                }
            }

            sql.AddSelect("ARPREIS", new string[] { "Artikelnummer", "Menge", "Preis" });
            sql.AddWhere(string.Format("ARPREIS.Artikelnummer='{0}'", SqlText(strArtikelnummer)));
            sql.AddWhere(string.Format("ARPREIS.Preistyp='{0}'", SqlText(strKennung)));
            sql.AddWhere(string.Format("ARPREIS.TypNummer='{0}'", SqlText(strNummer)));

            // Restricting to the entry's start date keeps the tiers of other validity periods out.
            if (strVonDatum != string.Empty)
            {
                sql.AddWhere(string.Format("ARPREIS.VonDatum='{0}'", DateToString(Convert.ToDateTime(strVonDatum))));
            }

            sql.AddWhere("ARPREIS.Menge>0");
            sql.AddOrder("ARPREIS.Menge asc");
            strSql = sql.GetSql();
            q = (XFakt.OleQuery)oXFakt.CreateQuery("");
            q.SetSqlText(strSql);
            q.OpenSql();
            if (Convert.ToInt32(q.RecordCount()) == 0)
            {
                q.CloseSql();
                return;
            }

            q.First();

            while (!q.EoF())
            {
                double dblStaffel = Convert.ToDouble(q.GetField("ARPREIS_Menge"));
                double dblWert = Convert.ToDouble(q.GetField("ARPREIS_Preis"));

                // Tier prices go through GetPreis with type -1: net of tax when the entry is
                // gross, then divided by Preiseinheit.
                dblWert = this.GetPreis(-1, 0.0, 0.0, dblWert, boolBrutto, dblSteuer, 0, ref varArtikel);
                varStaffel = varPreis.AddDaten(new WelviTix.Daten.Daten("Staffel"));
                varStaffel.AddDaten(new WelviTix.Daten.Daten("Menge", dblStaffel));
                varStaffel.AddDaten(new WelviTix.Daten.Daten("Wert", dblWert));
                q.Next();
            }
            q.CloseSql();
        }

        /// <summary>
        /// Adds quantity discounts to one price entry as Rabatt children with Menge and a negated
        /// Rel value. It uses the entry's own Mengenstaffel, falling back to the article's, and
        /// reads MENGRABP rows with non-zero quantity and discount in ascending quantity. Articles
        /// with Rabattfaehig 0 get none.
        /// </summary>
        private void GetRabatt(ref WelviTix.Daten.Daten varArtikel, ref WelviTix.Daten.Daten varPreis)
        {
            Sql sql = new Sql();
            string strSql = "";
            XFakt.OleQuery q;
            WelviTix.Daten.Daten varStaffel = null;
            string strStaffel = "";

            int intRabattfaehigArtikel = Convert.ToInt32(varArtikel.GetAttribut("Rabattfaehig"));

            // Artikel ist nicht rabattfähig - daher keine staffelbezogenen Rabatte
            if (intRabattfaehigArtikel == 0)
            {
                return;
            }



            string strArtikelStaffel = varArtikel.GetWert("Mengenstaffel");
            string strPreisStaffel = Convert.ToString(varPreis.GetWert("Mengenstaffel"));
            if (String.IsNullOrEmpty(strPreisStaffel))
            {
                strStaffel = strArtikelStaffel;
            }
            else {
                strStaffel = strPreisStaffel;
            }

            sql.AddSelect("MENGRABP", new string[] { "Mengenrabatt", "AbMenge", "Rabatt" });
            sql.AddWhere(string.Format("MENGRABP.Mengenrabatt='{0}'", SqlText(strStaffel)));
            sql.AddWhere("MENGRABP.AbMenge<>0");
            sql.AddWhere("MENGRABP.Rabatt<>0");
            sql.AddOrder("MENGRABP.AbMenge asc");
            strSql = sql.GetSql();
            q = (XFakt.OleQuery)oXFakt.CreateQuery("");
            q.SetSqlText(strSql);
            q.OpenSql();
            if (Convert.ToInt32(q.RecordCount()) == 0)
            {
                q.CloseSql();
                return;
            }

            q.First();

            while (!q.EoF())
            {
                double dblStaffel = Convert.ToDouble(q.GetField("MENGRABP_AbMenge"));
                double dblWert = Convert.ToDouble(q.GetField("MENGRABP_Rabatt"));

                varStaffel = varPreis.AddDaten(new WelviTix.Daten.Daten("Rabatt"));
                varStaffel.AddDaten(new WelviTix.Daten.Daten("Menge", dblStaffel));
                // The stored discount is negated, so 5 becomes -5, mirroring the negation AddBeleg
                // applies on import.
                varStaffel.AddDaten(new WelviTix.Daten.Daten("Rel", dblWert * -1));
                q.Next();
            }
            q.CloseSql();
        }

        /// <summary>
        /// Turns a price value into the exported net price per unit. intPreistyp chooses the base:
        /// 0, 1, 2 or -1 for a value passed through. Any other type starts from 0. Optional
        /// rounding follows, then division by Preiseinheit when it is above 1.
        /// </summary>
        private double GetPreis(int intPreistyp, double dblKP, double dblLP, double dblKWert, Boolean boolBrutto, double dblSteuer, int intRundung, ref WelviTix.Daten.Daten varArtikel)
        {
            double dblWert = 0.0;
            // Margin on the calculated purchase price: KP 60 and KWert 40 give 60/(100-40)*100 =
            // 100. KWert 100 divides by zero.
            if (intPreistyp == 0)
            {
                // Einkaufspreis
                dblWert = dblKP / (100 - dblKWert) * 100;
            }

            // Discount from the list price: LP 100 and KWert 10 give 90.
            if (intPreistyp == 1)
            {
                // Listenpreis
                dblWert = dblLP * (100 - dblKWert) / 100;
            }

            // Markup on the calculated purchase price: KP 60 and KWert 40 give 84.
            if (intPreistyp == 2)
            {
                // Kalkulierter EK
                dblWert = dblKP * (100 + dblKWert) / 100;
            }

            // Stored price taken as given; a gross value is made net, so 119 at 19 percent tax
            // gives 100.
            if (intPreistyp == -1)
            {
                dblWert = dblKWert;
                if (boolBrutto)
                {
                    dblWert = dblWert / (1 + dblSteuer / 100);
                }
            }

            // With intRundung > 0 and SelectlineRundungBeachten true, the price is rounded to
            // steps of 1/intRundung, on the gross amount for gross groups. Math.Round uses
            // banker's rounding. With 20, 12.34 gives 12.35.
            if (intRundung > 0 && Convert.ToBoolean(Option.GetOption("SelectlineRundungBeachten", "false")))
            {
                if (boolBrutto)
                {
                    dblWert *= (1 + dblSteuer / 100);
                }
                dblWert = Math.Round(dblWert * intRundung) / intRundung;
                if (boolBrutto)
                {
                    dblWert = dblWert / (1 + dblSteuer / 100);
                }
            }

            // Prices per pack are divided down to one unit: Preiseinheit 100 and price 250 give
            // 2.5.
            double dblPreiseinheit = Convert.ToDouble(varArtikel.GetWert("Preiseinheit"));

            if (dblPreiseinheit > 1)
            {
                dblWert = dblWert / dblPreiseinheit;
            }


            return dblWert;
        }

        /// <summary>
        /// Adds Text children. The first uses the mandant language, with option-chosen description
        /// and extra-text columns plus long and short texts from TEXT. Each shop language found in
        /// ARTBEZ adds one more. For every language, each part is added only when its option is
        /// set.
        /// </summary>
        private void GetArtikelText(ref WelviTix.Daten.Daten varArtikel)
        {
            Sql sql = new Sql();
            string strSql = "";
            XFakt.OleQuery q;
            WelviTix.Daten.Daten varText = null;
            string strArtikelnummer = varArtikel.GetAttribut("Nummer");

            sql.AddSelect("ART", new string[] { "Artikelnummer" });
            sql.AddSelect("ART", Option.GetOption(@"SelectlineBezeichnung"));
            sql.AddSelect("ART", Option.GetOption(@"SelectlineZusatz"));
            sql.AddWhere(string.Format("ART.Artikelnummer='{0}'", SqlText(strArtikelnummer)));
            strSql = sql.GetSql();
            q = (XFakt.OleQuery)oXFakt.CreateQuery("");
            q.SetSqlText(strSql);
            q.OpenSql();
            if (Convert.ToInt32(q.RecordCount()) == 0)
            {
                q.CloseSql();
                return;
            }
  
            varText = varArtikel.AddDaten(new WelviTix.Daten.Daten("Text"));

            varText.AddAttribut("Sprache", this.strSpracheMandant);
            if (Option.GetOption(@"SelectlineBezeichnung") != "")
            {
                varText.AddDaten(new WelviTix.Daten.Daten("Bezeichnung", this.SelectlineGetField(ref q, "ART", Option.GetOption(@"SelectlineBezeichnung"))));
            }
            if (Option.GetOption(@"SelectlineZusatz") != "")
            {
                varText.AddDaten(new WelviTix.Daten.Daten("Zusatztext", this.SelectlineGetField(ref q, "ART", Option.GetOption(@"SelectlineZusatz"))));
            }
            q.CloseSql();

            // oberflächenbezogene Langtext bestimmen
            if (Option.GetOption(@"SelectlineLangtext") != "")
            {
                // Long text lives in TEXT under the BLOBKEY made of the option's prefix followed
                // by the article number.
                sql.AddSelect("TEXT", new string[] { "TEXT" });
                sql.AddWhere(string.Format("TEXT.BLOBKEY='{0}{1}'", SqlText(Option.GetOption(@"SelectlineLangtext")), SqlText(strArtikelnummer)));
                strSql = sql.GetSql();
                q = (XFakt.OleQuery)oXFakt.CreateQuery("");
                q.SetSqlText(strSql);
                q.OpenSql();
                if (Convert.ToInt32(q.RecordCount()) > 0)
                {
                    varText.AddDaten(new WelviTix.Daten.Daten("Langtext", q.GetField("TEXT_TEXT")));
                }
                q.CloseSql();
            }

            if (Option.GetOption(@"SelectlineKurztext") != "")
            {
                sql.AddSelect("TEXT", new string[] { "TEXT" });
                sql.AddWhere(string.Format("TEXT.BLOBKEY='{0}{1}'", SqlText(Option.GetOption(@"SelectlineKurztext")), SqlText(strArtikelnummer)));
                strSql = sql.GetSql();
                q = (XFakt.OleQuery)oXFakt.CreateQuery("");
                q.SetSqlText(strSql);
                q.OpenSql();
                if (Convert.ToInt32(q.RecordCount()) > 0)
                {
                    varText.AddDaten(new WelviTix.Daten.Daten("Kurztext", q.GetField("TEXT_TEXT")));
                }
                q.CloseSql();
            }

            // Sprachspezifische Texte bestimmen
            foreach (DictionaryEntry pair in this.arrSprachen)
            {
                // The key is compared with ARTBEZ.Sprache; the value is written as the shop
                // language. Languages without an ARTBEZ row get no Text entry.
                string strSpracheMandant = pair.Key.ToString();
                string strSpracheShop = pair.Value.ToString();


                sql.AddSelect("ARTBEZ", new string[] { "Bezeichnung", "Zusatz", "Langtext", "Bestelltext" });
                sql.AddWhere(string.Format("ARTBEZ.Artikelnummer='{0}'", SqlText(strArtikelnummer)));
                sql.AddWhere(string.Format("ARTBEZ.Sprache='{0}'", SqlText(strSpracheMandant)));
                strSql = sql.GetSql();
                q = (XFakt.OleQuery)oXFakt.CreateQuery("");
                q.SetSqlText(strSql);
                q.OpenSql();
                if (Convert.ToInt32(q.RecordCount()) == 0)
                {
                    q.CloseSql();
                    continue;
                }

                varText = varArtikel.AddDaten(new WelviTix.Daten.Daten("Text"));

                varText.AddAttribut("Sprache", strSpracheShop);
                if (Option.GetOption(@"SelectlineBezeichnung") != "")
                {
                    varText.AddDaten(new WelviTix.Daten.Daten("Bezeichnung", q.GetField("ARTBEZ_Bezeichnung")));
                }
                if (Option.GetOption(@"SelectlineZusatz") != "")
                {
                    varText.AddDaten(new WelviTix.Daten.Daten("Zusatztext", q.GetField("ARTBEZ_Zusatz")));
                }
                if (Option.GetOption(@"SelectlineLangtextSprache").Trim() != "")
                {
                    // The option names the ARTBEZ column (for example Langtext or Bestelltext)
                    // used as the long text in that language.
                    varText.AddDaten(new WelviTix.Daten.Daten("Langtext", q.GetField("ARTBEZ_" + Option.GetOption(@"SelectlineLangtextSprache"))));
                }
                if (Option.GetOption(@"SelectlineKurztextSprache").Trim() != "")
                {
                    varText.AddDaten(new WelviTix.Daten.Daten("Kurztext", q.GetField("ARTBEZ_" + Option.GetOption(@"SelectlineKurztextSprache"))));
                }
                q.CloseSql();

            }
        }

        /// <summary>
        /// Adds each picture stored in BILD under the Blobkey 'AR' plus the article number as a
        /// base64 Bild child with its Ordnung as Position. A string value is converted to bytes
        /// with the system default encoding, and a byte array is used as is.
        /// </summary>
        private void GetArtikelBild(ref WelviTix.Daten.Daten varArtikel)
        {
            Sql sql = new Sql();
            string strSql = "";
            WelviTix.Daten.Daten varBild = null;
            XFakt.OleQuery q;
            string strArtikelnummer = varArtikel.GetAttribut("Nummer");

            sql.AddSelect("BILD", new string[] { "Bild", "Ordnung" });
            sql.AddWhere(string.Format("BILD.Blobkey='AR{0}'", SqlText(strArtikelnummer)));

            strSql = sql.GetSql();
            q = (XFakt.OleQuery)oXFakt.CreateQuery("");
            q.SetSqlText(strSql);
            q.OpenSql();

            q.First();
            while (!q.EoF())
            {

                object picture =  q.GetField("BILD_Bild");
                byte[] bytes = null;
                if (picture.GetType() == typeof(String))
                {
                    bytes = Encoding.Default.GetBytes(picture.ToString());
                }
                if (picture.GetType() == typeof(byte[]))
                {                    
                    bytes = (byte[])picture;
                }
                // Values of other types, and empty pictures, are skipped.
                if (bytes != null && bytes.Length > 0)
                {
                    varBild = varArtikel.AddDaten(new WelviTix.Daten.Daten("Bild"));
                    varBild.AddAttribut("Position", q.GetField("BILD_Ordnung"));
                    varBild.Wert = Convert.ToBase64String(bytes);
                }

                q.Next();
            }
            q.CloseSql();
        }

        /// <summary>
        /// Adds the stock quantity as Menge. With no SelectlineLager option, it is the total stock,
        /// counting blocked stock unless SelectlineSperrlagerBeruecksichtigen is false. Otherwise
        /// it is the stock of the named warehouse.
        /// </summary>
        private void GetArtikelLager(ref WelviTix.Daten.Daten varArtikel)
        {
            

            XFakt.Lager lager;
            string artikelnr = varArtikel.GetAttribut("Nummer");
            lager = oXFakt.CreateLager();

            string lagerAusgabe = Option.GetOption("SelectlineLager", "");
            Boolean sperrLagerBeruecksichtigen = Convert.ToBoolean(Option.GetOption("SelectlineSperrlagerBeruecksichtigen", "true"));
            double menge = 0;

            if (String.IsNullOrEmpty(lagerAusgabe))
            {
                menge = lager.GesamtBestand(artikelnr, "", sperrLagerBeruecksichtigen);
            }
            else
            {
                menge = lager.Lagerbestand(artikelnr, lagerAusgabe, "");
            }

            varArtikel.AddDaten(new WelviTix.Daten.Daten("Menge", menge));
        }

        /// <summary>
        /// Iterator over shop-active customers, working like GetArtikel with the shared sqlKunden
        /// cursor. Each call returns one customer tree with billing address, a JSON copy of it,
        /// delivery addresses, free fields and documents. It returns null at the end and in test
        /// mode.
        /// </summary>
        public WelviTix.Daten.Daten GetKunden()
        {
            SortedList<string, string> arrFreieFelder = Funktionen.ParametersatzVerarbeiten(Option.GetOption(@"KundenFrei"));
            SortedList<string, string> arrDaten = new SortedList<string, string>();
            Sql sql;
            string strSql;
            try
            {
                // Any exception here, including the one thrown on a null cursor, rebuilds the
                // query.
                sqlKunden.Next();
            }
            catch
            {
                sql = new Sql();
                sql.AddSelect("KUNDEN", new string[] { "Nummer", "Name", "Zusatz", "Vorname", "Ort", "Plz", "Land", "Strasse", "Anrede", "Telefon1", "Telefon2", "Telefon3", "Fax", "EMail", "StandardLieferadresse", "Preisgruppe", "Preistyp" });
                sql.AddSelect("KUNDEN", Option.GetOption(@"SelectlineKundeBenutzername"));
                sql.AddSelect("KUNDEN", Option.GetOption(@"SelectlineKundePasswort"));
                sql.AddSelect("KUNDEN", Option.GetOption(@"SelectlineLoeschkennzeichenKunde"));
                sql.AddSelect("KUNDEN", arrFreieFelder.Keys);

                sql.AddWhere("KUNDEN." + this.strWhereShopAktiv);
                sql.AddWhere(Where);
                sql.AddWhere(this.GetKundenLetzteUebertragung());
                sql.AddOrder("KUNDEN.Nummer");

                strSql = sql.GetSql();

                try
                {
                    sqlKunden = (XFakt.OleQuery)oXFakt.CreateQuery("");
                    sqlKunden.SetSqlText(strSql);
                    sqlKunden.OpenSql();
                    if (this.Test)
                    {
                        log.InfoFormat("SQL Abfrage erfolgreich: {0}", strSql);
                    }
                }
                catch
                {
                    log.WarnFormat("SQL Abfrage fehlerhaft: {0}", strSql);
                    this.Fehler = true;
                }

                if (this.Test)
                {
                    sqlKunden.CloseSql();
                    sqlKunden = null;
                    return null;
                }
            }

            if (sqlKunden.EoF())
            {
                sqlKunden.CloseSql();
                sqlKunden = null;
                return null;
            }

            //Kunden
            WelviTix.Daten.Daten varKunde = new WelviTix.Daten.Daten("Kunde");
            WelviTix.Daten.Daten varKundenDaten = null;

            log.DebugFormat("Kunde: {0}, Name: {1}", sqlKunden.GetField("KUNDEN_Nummer"), sqlKunden.GetField("KUNDEN_Name"));

            varKunde.AddAttribut("Nummer", sqlKunden.GetField("KUNDEN_Nummer"));

            // The deletion flag column comes from an option. An empty option yields "", which
            // Convert.ToInt32 cannot convert.
            varKunde.AddAttribut("Loeschen", Convert.ToInt32(this.SelectlineGetField(ref sqlKunden, "KUNDEN", Option.GetOption(@"SelectlineLoeschkennzeichenKunde"))));
            varKunde.AddDaten(new WelviTix.Daten.Daten("StandardLieferadresse", this.SelectlineGetField(ref sqlKunden, "KUNDEN", "StandardLieferadresse")));
            varKunde.AddDaten(new WelviTix.Daten.Daten("Preisgruppe", sqlKunden.GetField("KUNDEN_Preisgruppe")));
            varKunde.AddDaten(new WelviTix.Daten.Daten("Preistyp", sqlKunden.GetField("KUNDEN_Preistyp")));
            varKunde.AddDaten(new WelviTix.Daten.Daten("Benutzer", this.SelectlineGetField(ref sqlKunden, "KUNDEN", Option.GetOption(@"SelectlineKundeBenutzername"))));
            varKunde.AddDaten(new WelviTix.Daten.Daten("Passwort", this.SelectlineGetField(ref sqlKunden, "KUNDEN", Option.GetOption(@"SelectlineKundePasswort"))));
            varKundenDaten = varKunde.AddDaten(new WelviTix.Daten.Daten("Adresse"));
            varKundenDaten.AddAttribut("Typ", "R");
            varKundenDaten.AddDaten(new WelviTix.Daten.Daten("Anrede", sqlKunden.GetField("KUNDEN_Anrede")));
            varKundenDaten.AddDaten(new WelviTix.Daten.Daten("Vorname", sqlKunden.GetField("KUNDEN_Vorname")));
            varKundenDaten.AddDaten(new WelviTix.Daten.Daten("Name", sqlKunden.GetField("KUNDEN_Name")));
            varKundenDaten.AddDaten(new WelviTix.Daten.Daten("Zusatz", sqlKunden.GetField("KUNDEN_Zusatz")));
            varKundenDaten.AddDaten(new WelviTix.Daten.Daten("Land", sqlKunden.GetField("KUNDEN_Land")));
            varKundenDaten.AddDaten(new WelviTix.Daten.Daten("Plz", sqlKunden.GetField("KUNDEN_Plz")));
            varKundenDaten.AddDaten(new WelviTix.Daten.Daten("Ort", sqlKunden.GetField("KUNDEN_Ort")));
            varKundenDaten.AddDaten(new WelviTix.Daten.Daten("Strasse", sqlKunden.GetField("KUNDEN_Strasse")));
            // Telefon1, Telefon2 and Telefon3 are exported as private, business and mobile
            // numbers.
            varKundenDaten.AddDaten(new WelviTix.Daten.Daten("TelefonPrivat", sqlKunden.GetField("KUNDEN_Telefon1")));
            varKundenDaten.AddDaten(new WelviTix.Daten.Daten("TelefonGeschaeft", sqlKunden.GetField("KUNDEN_Telefon2")));
            varKundenDaten.AddDaten(new WelviTix.Daten.Daten("TelefonMobil", sqlKunden.GetField("KUNDEN_Telefon3")));
            varKundenDaten.AddDaten(new WelviTix.Daten.Daten("Fax", sqlKunden.GetField("KUNDEN_Fax")));
            varKundenDaten.AddDaten(new WelviTix.Daten.Daten("Email", sqlKunden.GetField("KUNDEN_EMail")));

            // The JSON copy uses its own key names, such as PLZ and Telefon, that differ from the
            // XML children above, and holds every field as a string.
            arrDaten.Clear();
            arrDaten["Anrede"] = Convert.ToString(sqlKunden.GetField("KUNDEN_Anrede"));
            arrDaten["Vorname"] = Convert.ToString(sqlKunden.GetField("KUNDEN_Vorname"));
            arrDaten["Name"] = Convert.ToString(sqlKunden.GetField("KUNDEN_Name"));
            arrDaten["Zusatz"] = Convert.ToString(sqlKunden.GetField("KUNDEN_Zusatz"));
            arrDaten["Land"] = Convert.ToString(sqlKunden.GetField("KUNDEN_Land"));
            arrDaten["PLZ"] = Convert.ToString(sqlKunden.GetField("KUNDEN_Plz"));
            arrDaten["Ort"] = Convert.ToString(sqlKunden.GetField("KUNDEN_Ort"));
            arrDaten["Strasse"] = Convert.ToString(sqlKunden.GetField("KUNDEN_Strasse"));
            arrDaten["Telefon"] = Convert.ToString(sqlKunden.GetField("KUNDEN_Telefon1"));
            arrDaten["Telefon2"] = Convert.ToString(sqlKunden.GetField("KUNDEN_Telefon2"));
            arrDaten["Telefon3"] = Convert.ToString(sqlKunden.GetField("KUNDEN_Telefon3"));
            arrDaten["Fax"] = Convert.ToString(sqlKunden.GetField("KUNDEN_Fax"));
            arrDaten["EMail"] = Convert.ToString(sqlKunden.GetField("KUNDEN_EMail"));
            // json
            varKundenDaten = varKunde.AddDaten(new WelviTix.Daten.Daten("Daten"));
            // JSON entries are tagged by Kennung, Key1 and Format; here 'adresse', 'rechnung' and
            // 'json'.
            varKundenDaten.AddAttribut("Kennung", "adresse");
            varKundenDaten.AddAttribut("Key1", "rechnung");
            varKundenDaten.AddAttribut("Format", "json");
            Jayrock.Json.JsonWriter writer = new Jayrock.Json.JsonTextWriter();
            try
            {
                Jayrock.Json.JsonObject jdaten = new Jayrock.Json.JsonObject(arrDaten);
                jdaten.Export(writer);
                varKundenDaten.AddDaten(new WelviTix.Daten.Daten("Wert", writer.ToString()));
            }
            finally
            {
                // The writer is disposed in finally, so it is released even when the export
                // throws.
                if (writer != null) ((IDisposable)writer).Dispose();
            }


            // This must run after StandardLieferadresse was added, because it reads that value to
            // mark the standard address.
            this.GetKundeLieferadresse(ref varKunde);

            // Freie Felder
            WelviTix.Daten.Daten varFrei = varKunde.AddDaten(new WelviTix.Daten.Daten("Freie"));
            foreach (KeyValuePair<string, string> pair in arrFreieFelder)
            {
                varFrei.AddDaten(new WelviTix.Daten.Daten(pair.Value, this.SelectlineGetField(ref sqlKunden, "KUNDEN", pair.Key)));
            }

            // Kundenbelege
            this.GetKundeBeleg(ref varKunde);

            return varKunde;
        }

        /// <summary>
        /// Runs the document export with no customer. The Adressnummer filter is then left out.
        /// </summary>
        public void GetKundeBeleg()
        {
            WelviTix.Daten.Daten varKunde = null;
            this.GetKundeBeleg(ref varKunde);
        }

        /// <summary>
        /// Exports a customer's documents as JSON Daten children. It reads BELEG rows of the loaded
        /// document types, filtered by the SelectlineDatenfilterBeleg option and ordered newest
        /// first. Each document carries its header values, its positions keyed by Kennung and its
        /// packages keyed by Zaehler. Query errors are logged, set Fehler and end the export.
        /// </summary>
        private void GetKundeBeleg(ref WelviTix.Daten.Daten varKunde)
        {
            Sql sql = new Sql();
            string strSql = "";
            XFakt.OleQuery q;
            SortedList<string, string> arrNames = new SortedList<string, string>();
            SortedList<string, string> arrDatenFelder = new SortedList<string, string>();

            string[] names = new string[] { "Belegtyp",  "Belegnummer", "Datum", 
                                            "Adressnummer", "Name","Anrede","Vorname","Zusatz",
                                            "Strasse","Land","Ort","PreisTyp",
                                            "EuroNetto","EuroSteuer","EuroBrutto","FremdwaehrungNetto","FremdwaehrungBrutto","FremdwaehrungSteuer","Waehrungscode"};
            foreach (string name in names)
            {
                arrNames.Add(name, name);
            }

            sql.AddSelect("BELEG", arrNames.Keys);

            arrDatenFelder = Funktionen.ParametersatzVerarbeiten(Option.GetOption(@"BelegFrei"));
            sql.AddSelect("BELEG", arrDatenFelder.Keys);

            if (varKunde != null)
            {
                sql.AddWhere(@"BELEG.Adressnummer='" + SqlText(varKunde.GetAttribut("Nummer")) + @"'");
            }

            // Builds an IN list from the document type keys, each in single quotes, so types A and
            // R give BELEG.Belegtyp in ('A','R').
            sql.AddWhere(string.Format("BELEG.Belegtyp in ({0})", Funktionen.Implode(",", Funktionen.SortedList2ArrayList(this.arrBelegarten.GetKeyList()), "'")));

            sql.AddWhere(Option.GetOption(@"SelectlineDatenfilterBeleg"));
            sql.AddOrder("BELEG.Datum desc");
            sql.AddOrder("BELEG.Belegnummer desc");
            
            try
            {
                strSql = sql.GetSql();
                q = (XFakt.OleQuery)oXFakt.CreateQuery("");
                q.SetSqlText(strSql);
                q.OpenSql();
                // Test mode only logs the SQL and returns no documents.
                if (this.Test)
                {
                    log.InfoFormat("SQL Abfrage erfolgreich: {0}", strSql);
                }
                else
                {
                    string belegtyp = "";
                    object datum = null;
                    string belegnummer = "";
                    string preistyp = "";
                    WelviTix.Daten.Daten varBeleg = null;
                    SortedList arrBeleg = new SortedList();
                    SortedList arrBelegDaten = new SortedList();

                    q.First();

                    while (!q.EoF())
                    {
                        arrBeleg.Clear();
                        belegtyp = Convert.ToString(q.GetField("BELEG_Belegtyp"));
                        datum = q.GetField("BELEG_Datum");
                        belegnummer = Convert.ToString(q.GetField("BELEG_Belegnummer"));
                        preistyp = Convert.ToString(q.GetField("BELEG_PreisTyp"));

                        arrBelegDaten.Clear();
                        foreach (KeyValuePair<string, string> pair in arrNames)
                        {
                             arrBelegDaten[pair.Value] = this.PrepareValue(this.SelectlineGetField(ref q, "BELEG", pair.Key));

                        }
                        foreach (KeyValuePair<string, string> pair in arrDatenFelder)
                        {
                            arrBelegDaten[pair.Value] = this.PrepareValue(this.SelectlineGetField(ref q, "BELEG", pair.Key));

                        }
                        // arrBelegDaten is cleared and refilled for every row, so the JSON gets a
                        // shallow Clone. That is enough because values are strings and numbers.
                        arrBeleg["_Kopf"] = arrBelegDaten.Clone();
                        arrBeleg["_Positionen"] = this.GetKundeBelegpositionen(belegtyp, belegnummer, preistyp);
                        arrBeleg["_Pakete"] = this.GetKundeBelegPaketdaten(belegtyp, belegnummer);


                        varBeleg = varKunde.AddDaten(new WelviTix.Daten.Daten("Daten"));
                        varBeleg.AddAttribut("Kennung", "beleg");
                        varBeleg.AddAttribut("Key1", belegtyp);
                        varBeleg.AddAttribut("Key2", belegnummer);
                        // Key3 holds the raw document date as returned by the query.
                        varBeleg.AddAttribut("Key3", datum);
                        varBeleg.AddAttribut("Format", "json");

                        Jayrock.Json.JsonWriter writer = new Jayrock.Json.JsonTextWriter();
                        try
                        {
                            Jayrock.Json.JsonObject jdaten = new Jayrock.Json.JsonObject(arrBeleg);
                            jdaten.Export(writer);
                            varBeleg.AddDaten(new WelviTix.Daten.Daten("Wert", writer.ToString()));
                        }
                        finally
                        {
                            if (writer != null) ((IDisposable)writer).Dispose();
                        }

                        q.Next();
                    }
                }
                q.CloseSql();

            }
            catch
            {
                log.WarnFormat("SQL Abfrage fehlerhaft: {0}", strSql);
                this.Fehler = true;
            }

            
        }

        /// <summary>
        /// Runs the position export for all documents, without the type and number filter, and
        /// discards the result.
        /// </summary>
        public void GetKundeBelegpositionen()
        {
            this.GetKundeBelegpositionen(null, null, null);
        }
        /// <summary>
        /// Returns the positions of one document, keyed by Kennung, each a SortedList of fixed and
        /// free columns plus net and gross single and total prices. A null type or number drops the
        /// document filter. Errors are logged, set Fehler and return what was collected so far.
        /// </summary>
        private SortedList GetKundeBelegpositionen(string belegtyp, string belegnummer, string preistyp)
        {
            Sql sql = new Sql();
            string strSql = "";
            XFakt.OleQuery q;
            SortedList arrLines = new SortedList();
            SortedList arrBelegposDaten = new SortedList();
            SortedList<string, string> arrNames = new SortedList<string, string>();
            SortedList<string, string> arrDatenFelder = new SortedList<string, string>();
            string[] names = new string[] { "Kennung", "Hauptkennung", "Posnummer", "Postext","Zeilentyp", "Menge",
                                            "Artikelnummer", "Bezeichnung", "Zusatz", "Mengeneinheit", "Gewicht",
                                            "Einzelpreis", "Gesamtpreis", "Rabatt","NettoEuro","RNettoEuro",
                                            "Steuerprozent","Vorgaenger","Verwendet","Uebernahme","Status"};
            foreach (string name in names)
            {
                arrNames.Add(name, name);
            }

            sql.AddSelect("BELEGP", arrNames.Keys);

            arrDatenFelder = Funktionen.ParametersatzVerarbeiten(Option.GetOption(@"BelegpositionFrei"));
            sql.AddSelect("BELEGP", arrDatenFelder.Keys);
            if (belegtyp != null && belegnummer != null)
            {
                sql.AddWhere(@"BELEGP.Belegtyp='" + SqlText(belegtyp) + "'");
                sql.AddWhere(@"BELEGP.Belegnummer='" + SqlText(belegnummer) + "'");
            }

            sql.AddWhere(Option.GetOption(@"SelectlineDatenfilterBelegposition"));
            sql.AddOrder("BELEGP.Kennung");
            try
            {
                strSql = sql.GetSql();
                q = (XFakt.OleQuery)oXFakt.CreateQuery("");
                q.SetSqlText(strSql);
                q.OpenSql();
                if (this.Test)
                {
                    log.InfoFormat("SQL Abfrage erfolgreich: {0}", strSql);
                }
                else
                {
                    string strKey = "";
                    double menge = 0;

                    double mwst;
                    q.First();
                    while (!q.EoF())
                    {
                        try
                        {
                            // A Kennung that parses as a GUID is normalized to lowercase
                            // hyphenated form; any other value is used unchanged as the key.
                            strKey = new Guid(Convert.ToString(q.GetField("BELEGP_Kennung"))).ToString();
                        }
                        catch (FormatException)
                        {
                            strKey = Convert.ToString(q.GetField("BELEGP_Kennung"));
                        }
                        
                        arrBelegposDaten.Clear();

                        foreach (KeyValuePair<string, string> pair in arrNames)
                        {
                            arrBelegposDaten[pair.Value] = this.PrepareValue(this.SelectlineGetField(ref q, "BELEGP", pair.Key));

                        }
                        foreach (KeyValuePair<string, string> pair in arrDatenFelder)
                        {
                            arrBelegposDaten[pair.Value] = this.PrepareValue(this.SelectlineGetField(ref q, "BELEGP", pair.Key));

                        }

                        mwst = Convert.ToDouble(this.SelectlineGetField(ref q, "BELEGP", "Steuerprozent"));
                        menge = Convert.ToDouble(this.SelectlineGetField(ref q, "BELEGP", "Menge"));

                        // All four price fields start as the stored values. A document of price
                        // type N then derives gross values, and type B derives net values, through
                        // NettoBrutto with the position's tax percentage.
                        arrBelegposDaten["syEinzelpreisNetto"] = this.PrepareValue(this.SelectlineGetField(ref q, "BELEGP", "Einzelpreis"));
                        arrBelegposDaten["syGesamtpreisNetto"] = this.PrepareValue(this.SelectlineGetField(ref q, "BELEGP", "Gesamtpreis"));
                        arrBelegposDaten["syEinzelpreisBrutto"] = this.PrepareValue(this.SelectlineGetField(ref q, "BELEGP", "Einzelpreis"));
                        arrBelegposDaten["syGesamtpreisBrutto"] = this.PrepareValue(this.SelectlineGetField(ref q, "BELEGP", "Gesamtpreis"));
                        if (preistyp == "N")
                        {
                            arrBelegposDaten["syEinzelpreisBrutto"] = this.PrepareValue(NettoBrutto(this.SelectlineGetField(ref q, "BELEGP", "Einzelpreis"), preistyp, mwst));
                            arrBelegposDaten["syGesamtpreisBrutto"] = this.PrepareValue(NettoBrutto(this.SelectlineGetField(ref q, "BELEGP", "Gesamtpreis"), preistyp, mwst));
                        }

                        if (preistyp == "B")
                        {
                            arrBelegposDaten["syEinzelpreisNetto"] = this.PrepareValue(NettoBrutto(this.SelectlineGetField(ref q, "BELEGP", "Einzelpreis"), preistyp, mwst));
                            arrBelegposDaten["syGesamtpreisNetto"] = this.PrepareValue(NettoBrutto(this.SelectlineGetField(ref q, "BELEGP", "Gesamtpreis"), preistyp, mwst));
                        }
                        // Positions with the same key overwrite each other; the shallow Clone is
                        // needed because arrBelegposDaten is reused per row.
                        arrLines[strKey] = arrBelegposDaten.Clone();

                        q.Next();
                    }
                }
                q.CloseSql();

            }
            catch (Exception ex)
            {
                log.WarnFormat("SQL Abfrage fehlerhaft: {0} ({1})", strSql, ex.Message);
                this.Fehler = true;
            }
            return arrLines;
        }

        /// <summary>
        /// Returns the packages of one document keyed by Zaehler, each holding counter, package
        /// number and weight as strings. Keys are strings, so the SortedList orders '10' before
        /// '2'. Errors are logged and set Fehler.
        /// </summary>
        private SortedList GetKundeBelegPaketdaten(string belegtyp, string belegnummer)
        {
            Sql sql = new Sql();
            string strSql = "";
            XFakt.OleQuery q;
            SortedList arrPaketDaten = new SortedList();
            SortedList<string, string> arrNames = new SortedList<string, string>();


            string[] names = new string[] { "Zaehler", "Paketnummer", "Gewicht" };
            foreach (string name in names)
            {
                arrNames.Add(name, name);
            }

            sql.AddSelect("PAKET", arrNames.Keys);

            sql.AddWhere(@"PAKET.Belegtyp='" + SqlText(belegtyp) + "'");
            sql.AddWhere(@"PAKET.Belegnummer='" + SqlText(belegnummer) + "'");

            sql.AddOrder("PAKET.Zaehler");
            try
            {
                strSql = sql.GetSql();
                q = (XFakt.OleQuery)oXFakt.CreateQuery("");
                q.SetSqlText(strSql);
                q.OpenSql();
                string strKey = "";
                SortedList arrPakete = new SortedList();
                q.First();
                while (!q.EoF())
                {
                    strKey = Convert.ToString(q.GetField("PAKET_Zaehler"));
                    arrPakete.Clear();
                    foreach (KeyValuePair<string, string> pair in arrNames)
                    {
                        arrPakete[pair.Value] = Convert.ToString(this.SelectlineGetField(ref q, "PAKET", pair.Key));
                    }
                    arrPaketDaten[strKey] = arrPakete.Clone();

                    q.Next();
                }
                q.CloseSql();

            }
            catch
            {
                log.WarnFormat("SQL Abfrage fehlerhaft: {0}", strSql);
                this.Fehler = true;
            }

            return arrPaketDaten;
        }

        public void GetKundeLieferadresse()
        {
            WelviTix.Daten.Daten varKunde = null;
            this.GetKundeLieferadresse(ref varKunde);
        }

        /// <summary>
        /// Exports the customer's delivery addresses as JSON Daten children tagged 'adresse' and
        /// 'liefer'. Addresses come from ADRESS rows with Adresstyp 'KUL' plus the customer number
        /// and the SelectlineDatenfilterLieferadresse filter. The one matching
        /// StandardLieferadresse also gets Key2 'standard'.
        /// </summary>
        private void GetKundeLieferadresse(ref WelviTix.Daten.Daten varKunde)
        {
            Sql sql = new Sql();
            string strSql = "";
            XFakt.OleQuery q;
            SortedList<string, string> arrNames = new SortedList<string, string>();
            SortedList<string, string> arrDatenFelder = Funktionen.ParametersatzVerarbeiten(Option.GetOption(@"LieferadresseFrei"));


            string[] names = new string[] { "Adresse", "Anrede", "Vorname", "Name", "Zusatz", "Strasse", "Land", "PLZ", "Ort", "Telefon", "Telefon2", "Telefon3", "Fax", "EMail" };
            foreach (string name in names)
            {
                arrNames.Add(name, name);
            }

            sql.AddSelect("ADRESS", arrNames.Keys);

            if (varKunde != null)
            {
                // Delivery addresses are stored under the Adresstyp 'KUL' followed by the customer
                // number, for example 'KUL10001'.
                sql.AddWhere(@"ADRESS.Adresstyp='KUL" + SqlText(varKunde.GetAttribut("Nummer")) + @"'");
            }
            sql.AddSelect("ADRESS", arrDatenFelder.Keys);

            sql.AddWhere(Option.GetOption(@"SelectlineDatenfilterLieferadresse"));

            try
            {
                strSql = sql.GetSql();
                q = (XFakt.OleQuery)oXFakt.CreateQuery("");
                q.SetSqlText(strSql);
                q.OpenSql();
                if (this.Test)
                {
                    log.InfoFormat("SQL Abfrage erfolgreich: {0}", strSql);
                }
                else
                {
                    string standard = "";
                    WelviTix.Daten.Daten varLieferadresse = null;
                    SortedList arrAdresse = new SortedList();
                    q.First();
                    while (!q.EoF())
                    {
                        standard = varKunde.GetWert("StandardLieferadresse");
                        arrAdresse.Clear();
                        foreach (KeyValuePair<string, string> pair in arrNames)
                        {
                            arrAdresse[pair.Value] = Convert.ToString(this.SelectlineGetField(ref q, "ADRESS", pair.Key));
                        }

                        foreach (KeyValuePair<string, string> pair in arrDatenFelder)
                        {
                            arrAdresse[pair.Value] = Convert.ToString(this.SelectlineGetField(ref q, "ADRESS", pair.Key));
                        }

                        varLieferadresse = varKunde.AddDaten(new WelviTix.Daten.Daten("Daten"));
                        varLieferadresse.AddAttribut("Kennung", "adresse");
                        varLieferadresse.AddAttribut("Key1", "liefer");
                        // Comparing as strings marks the address whose Adresse equals the
                        // customer's StandardLieferadresse.
                        if (standard == Convert.ToString(q.GetField("ADRESS_Adresse")))
                        {
                            varLieferadresse.AddAttribut("Key2", "standard");
                        }
                        varLieferadresse.AddAttribut("Format", "json");

                        Jayrock.Json.JsonWriter writer = new Jayrock.Json.JsonTextWriter();
                        try
                        {
                            Jayrock.Json.JsonObject jdaten = new Jayrock.Json.JsonObject(arrAdresse);
                            jdaten.Export(writer);
                            varLieferadresse.AddDaten(new WelviTix.Daten.Daten("Wert", writer.ToString()));
                        }
                        finally
                        {
                            if (writer != null) ((IDisposable)writer).Dispose();
                        }

                        q.Next();
                    }
                }
                q.CloseSql();

            }
            catch
            {
                log.WarnFormat("SQL Abfrage fehlerhaft: {0}", strSql);
                this.Fehler = true;
            }

        }

        /// <summary>
        /// Reads the address whose Adresse equals the StandardLieferadresse value of varDaten and
        /// adds it as an Adresse child of type L. Nothing is added when no row matches.
        /// </summary>
        private void GetFreieFelderSql(ref WelviTix.Daten.Daten varDaten)
        {
            Sql sql = new Sql();
            string strSql = "";
            XFakt.OleQuery q;
            WelviTix.Daten.Daten varLieferadresse = null;
            string strStandardLieferadresse = varDaten.GetWert("StandardLieferadresse");
            sql.AddSelect("ADRESS", new string[] { "Anrede", "Vorname", "Name", "Zusatz", "Strasse", "Land", "PLZ", "Ort"});
            sql.AddWhere(string.Format("ADRESS.Adresse='{0}'", SqlText(strStandardLieferadresse)));
            strSql = sql.GetSql();
            q = (XFakt.OleQuery)oXFakt.CreateQuery("");
            q.SetSqlText(strSql);
            q.OpenSql();
            if (Convert.ToInt32(q.RecordCount()) == 0)
            {
                q.CloseSql();
                return;
            }
            varLieferadresse = varDaten.AddDaten(new WelviTix.Daten.Daten("Adresse"));
            varLieferadresse.AddAttribut("Typ", "L");
            varLieferadresse.AddDaten(new WelviTix.Daten.Daten("Anrede", q.GetField("ADRESS_Anrede")));
            varLieferadresse.AddDaten(new WelviTix.Daten.Daten("Vorname", q.GetField("ADRESS_Vorname")));
            varLieferadresse.AddDaten(new WelviTix.Daten.Daten("Name", q.GetField("ADRESS_Name")));
            varLieferadresse.AddDaten(new WelviTix.Daten.Daten("Zusatz", q.GetField("ADRESS_Zusatz")));
            varLieferadresse.AddDaten(new WelviTix.Daten.Daten("Land", q.GetField("ADRESS_Land")));
            varLieferadresse.AddDaten(new WelviTix.Daten.Daten("Plz", q.GetField("ADRESS_Plz")));
            varLieferadresse.AddDaten(new WelviTix.Daten.Daten("Ort", q.GetField("ADRESS_Ort")));
            varLieferadresse.AddDaten(new WelviTix.Daten.Daten("Strasse", q.GetField("ADRESS_Strasse")));
        }

        /// <summary>
        /// Reads a field by the alias table_field, cut to Sql.cintMaxAliasLaenge characters.
        /// KUNDEN_StandardLieferadresse (28 characters) becomes KUNDEN_StandardLieferadre with a
        /// limit of 25. Returns "" without touching the query when the table or field name is
        /// empty, as with an unset option column.
        /// </summary>
        private object SelectlineGetField(ref XFakt.OleQuery sql, string strTabelle, string strFeld)
        {
            string strAlias = "";
            if (strTabelle != "" && strFeld != "")
            {
                strAlias = strTabelle + "_" + strFeld;
                return sql.GetField(strAlias.Substring(0, Math.Min(strAlias.Length, Sql.cintMaxAliasLaenge)));
            }
            return strAlias;
        }

        /// <summary>
        /// Appends a record whose key is the successor of the table's LastKey and returns the
        /// table. The rightmost digit or letter is incremented within its own class: digits,
        /// lowercase or uppercase. 'A9' becomes 'B0', '99' becomes '100', 'Z' becomes '1A' and
        /// 'K-12' becomes 'K-13'. A failed insert retries with a fresh LastKey until the same
        /// successor fails twice.
        /// </summary>
        private XFakt.OleTable SetNextKey(string strTabelle, string strFeldKey)
        {
            XFakt.OleTable oTabelle = null;
            string strNachfolger = "";
            string strVersuch = null;
            ArrayList arrIdentNeu = new ArrayList();
            SortedList arrZiffern = new SortedList();
            SortedList arrGrossbuchstaben = new SortedList();
            SortedList arrKleinbuchstaben = new SortedList();
            char letterZiffer = '0';

            // Builds index-to-character tables '0' to '9', 'a' to 'z' and 'A' to 'Z'; the position
            // of a character in its table gives its successor.
            for (int i = 0; i < 10 ; i++)
            {
                arrZiffern[i] = letterZiffer;
                letterZiffer++;
            }
            letterZiffer = 'a';
            for (int i = 0; i < 26; i++)
            {
                arrKleinbuchstaben[i] = letterZiffer;
                letterZiffer++;
            }
            letterZiffer = 'A';
            for (int i = 0; i < 26; i++)
            {
                arrGrossbuchstaben[i] = letterZiffer;
                letterZiffer++;
            }

            oTabelle = (XFakt.OleTable)oXFakt.CreateTable(strTabelle);
            while (true)
            {
                try
                {
                    strNachfolger = "";
                    arrIdentNeu.Clear();
                    string strKey = oTabelle.LastKey().ToString();
                    log.DebugFormat("Tabelle {0}, Lastkey {1}", strTabelle, strKey);
                    char[] arrZeichen = strKey.ToCharArray();
                    // Characters are processed from the right, so the reversed array starts with
                    // the least significant character.
                    Array.Reverse(arrZeichen);
                    int intAnzahl = arrZeichen.Length;
                    bool boolNeu = false;
                    SortedList arrAktuelleArrays = null;
            
                    for (int i = 0; i < arrZeichen.Length; i++)
                    {
                        boolNeu = false;
                        char chrAktuellerKey = arrZeichen[i];
                        if (arrZiffern.ContainsValue(chrAktuellerKey))
                        {
                            arrAktuelleArrays = arrZiffern;
                        }
                        else if (arrKleinbuchstaben.ContainsValue(chrAktuellerKey))
                        {
                            arrAktuelleArrays = arrKleinbuchstaben;
                        }
                        else if (arrGrossbuchstaben.ContainsValue(chrAktuellerKey))
                        {
                            arrAktuelleArrays = arrGrossbuchstaben;
                        }
                        else
                        {
                            break;
                        }

                        int intIndexAktuell = arrAktuelleArrays.IndexOfValue(chrAktuellerKey);
                        // The last character of a class wraps to the first and carries into the
                        // next position; any other character is incremented, and everything to its
                        // left is copied unchanged.
                        if (intIndexAktuell == arrAktuelleArrays.Count - 1)
                        {
                            boolNeu = true;
                            arrIdentNeu.Add(arrAktuelleArrays[0]);
                        }
                        else
                        {
                            arrIdentNeu.Add(arrAktuelleArrays[intIndexAktuell + 1]);
                            intAnzahl = i + 1;
                            break;
                        }
                    }
                    // A carry past the leftmost character adds '1' in front, which lengthens the
                    // key.
                    if (boolNeu)
                    {
                        arrIdentNeu.Add('1');
                    }

                    for (int i = intAnzahl; i < arrZeichen.Length; i++)
                    {
                        arrIdentNeu.Add(arrZeichen[i]);
                    }

                    for (int i = arrIdentNeu.Count - 1; i >= 0; i--)
                    {
                        strNachfolger += arrIdentNeu[i];
                    }

                    // Append, PutField and Post write the new key immediately. A key already taken
                    // raises an exception and leads to a retry.
                    oTabelle.Append();
                    oTabelle.PutField(strFeldKey, strNachfolger);
                    oTabelle.Post();
                    return oTabelle;
                }
                catch
                {
                    // derselbe Nachfolger scheitert erneut: nicht endlos wiederholen
                    if (strNachfolger == strVersuch)
                    {
                        throw;
                    }
                    // Remembers this attempt; a retry that computes the same successor again
                    // throws.
                    strVersuch = strNachfolger;
                }
            }
        }

        /// <summary>
        /// Returns a WHERE fragment that limits articles to those changed since LetzteUebertragung.
        /// It collects article numbers from ART, ARKALK and ARPREIS changes and from stock
        /// movements. An empty string applies no limit when no transfer happened yet; '1=0' matches
        /// nothing when nothing changed.
        /// </summary>
        private string GetArtikelLetzteUebertragung()
        {
            Sql sql = new Sql();
            string strSql = "";
            XFakt.OleQuery q;
            string strWhere = "";
            ArrayList arrArtikelnummern = new ArrayList();
            object varArtikelnummer;

            // Prüfen, ob sich in den Tabellen Artikelstamm, Artikelstammkalkulation
            // bzw. Artikelpreise Daten geändert haben
            string[] tables = new string[]{"ART", "ARKALK", "ARPREIS" };

            if (LetzteUebertragung == DateTime.MinValue)
            {
                return strWhere;
            }

            foreach(string table in tables)
            {                
                sql.AddSelect(table, new string[] { "Artikelnummer", "GeaendertAm" });
                sql.AddWhere(string.Format("{0}.GeaendertAm >='{1}'", table, DateToString(LetzteUebertragung)));

                strSql = sql.GetSql();
                q = (XFakt.OleQuery)oXFakt.CreateQuery("");
                q.SetSqlText(strSql);
                q.OpenSql();
                while (!q.EoF())
                {
                    varArtikelnummer = q.GetField(table + "_Artikelnummer");
                    // ArrayList.Contains keeps each article number once; the check is linear, so
                    // cost grows with the square of the number of changes.
                    if (!arrArtikelnummern.Contains(varArtikelnummer))
                    {
                        arrArtikelnummern.Add(varArtikelnummer);
                    }
                    q.Next();
                }
                q.CloseSql();
            }

            // Prüfen, ob sich Lagerbewegungen ergeben haben
            string tableLagerProtokoll;

            // Main versions below 12 log stock movements in LAGERP, using the codes A, Z, P and R
            // and BearbeitetAm. Newer versions use LAGERPROTOKOLL with AngelegtAm.
            if (Convert.ToInt32(optionen["System.Version.Hauptversion"]) < 12){
                tableLagerProtokoll = "LAGERP_Artikelnummer";
                sql.AddSelect("LAGERP", new string[] { "Artikelnummer", "BearbeitetAm" });                
                sql.AddWhere("upper(LAGERP.Code) in ('A','Z','P','R')");
                sql.AddWhere(string.Format("{0}.BearbeitetAm >='{1}'", "LAGERP", DateToString(LetzteUebertragung)));

            }
            else
            {
                tableLagerProtokoll = "LAGERPROTOKOLL_Artikelnummer";
                sql.AddSelect("LAGERPROTOKOLL", new string[] { "Artikelnummer", "AngelegtAm" });                
                sql.AddWhere(string.Format("{0}.AngelegtAm >='{1}'", "LAGERPROTOKOLL", DateToString(LetzteUebertragung)));

            }
            strSql = sql.GetSql();
            q = (XFakt.OleQuery)oXFakt.CreateQuery("");
            q.SetSqlText(strSql);
            q.OpenSql();
            while (!q.EoF())
            {
                varArtikelnummer = q.GetField(tableLagerProtokoll);
                if (!arrArtikelnummern.Contains(varArtikelnummer))
                {
                    arrArtikelnummern.Add(varArtikelnummer);
                }
                q.Next();
            }
            q.CloseSql();

            if (arrArtikelnummern.Count > 0)
            {
                // Numbers have their quotes doubled by SqlTextListe and are wrapped in single
                // quotes, so A1 and B'2 give ART.Artikelnummer in ('A1','B''2').
                strWhere = string.Format("ART.Artikelnummer in ({0})", Funktionen.Implode(",", SqlTextListe(arrArtikelnummern), "'"));
            }
            else
            {
                strWhere = "1=0";
            }
            return strWhere;
        }

        /// <summary>
        /// Returns a WHERE fragment limiting customers to those edited since LetzteUebertragung or
        /// having documents of the loaded types edited since then. It returns an empty string
        /// before the first transfer and '1=0' when nothing changed.
        /// </summary>
        private string GetKundenLetzteUebertragung()
        {
            Sql sql = new Sql();
            string strSql = "";
            XFakt.OleQuery q;
            string strWhere = "";
            ArrayList arrKunden = new ArrayList();
            object strKunde;

            string[] tables = new string[]{"KUNDEN"}; 

            if (LetzteUebertragung == DateTime.MinValue) 
            {
                return strWhere;
            }

            foreach(string table in tables)
            {                
                sql.AddSelect(table, new string[] { "Nummer", "BearbeitetAm" });                
                sql.AddWhere(string.Format("{0}.BearbeitetAm >='{1}'", table, DateToString(LetzteUebertragung)));

                strSql = sql.GetSql();
                q = (XFakt.OleQuery)oXFakt.CreateQuery("");
                q.SetSqlText(strSql);
                q.OpenSql();
                while (!q.EoF())
                {
                    strKunde = q.GetField(table + "_Nummer");
                    if (!arrKunden.Contains(strKunde))
                    {
                        arrKunden.Add(strKunde);
                    }
                    q.Next();
                }
                q.CloseSql();
            }

            string tableBelege = "BELEG";
            {

                sql.AddSelect(tableBelege, new string[] { "Adressnummer", "BearbeitetAm" });                
                sql.AddWhere(string.Format("{0}.BearbeitetAm >='{1}'", tableBelege, DateToString(LetzteUebertragung)));

                // isSQL selects the isnull() form; other databases get a plain comparison with ''.
                if (this.isSQL)
                {
                    sql.AddWhere("isnull(BELEG.Adressnummer,'')!=''");
                }
                else
                {
                   sql.AddWhere("BELEG.Adressnummer!=''");
                }

                sql.AddWhere(string.Format("BELEG.Belegtyp in ({0})", Funktionen.Implode(",", Funktionen.SortedList2ArrayList(this.arrBelegarten.GetKeyList()), "'")));


                strSql = sql.GetSql();
                q = (XFakt.OleQuery)oXFakt.CreateQuery("");
                q.SetSqlText(strSql);
                q.OpenSql();
                while (!q.EoF())
                {
                    strKunde = q.GetField(tableBelege + "_Adressnummer");
                    if (!arrKunden.Contains(strKunde))
                    {
                        arrKunden.Add(strKunde);
                    }
                    q.Next();
                }
                q.CloseSql();
            }
            if (arrKunden.Count > 0)
            {
                strWhere = string.Format("KUNDEN.Nummer in ({0})", Funktionen.Implode(",", SqlTextListe(arrKunden), "'") );
            }
            else
            {
                strWhere = "1=0";
            }
            return strWhere;
        }


        /// <summary>
        /// Regex callback for GetKunde. It strips the surrounding braces and returns the address
        /// value with single quotes doubled, or "" for an unknown name. '{Ort}' with Ort set to
        /// 'Bad Ems' returns 'Bad Ems'.
        /// </summary>
        private string PlatzhalterErsetzen(Match oTreffer)
        {
            string strPlatzhalter = oTreffer.ToString();
            strPlatzhalter = strPlatzhalter.Substring(1, strPlatzhalter.Length - 2);
            if (this.arrPlatzhalter.ContainsKey(strPlatzhalter))
            {
                return this.arrPlatzhalter[strPlatzhalter].ToString().Replace("'", "''");
            }

            return "";
        }

        /// <summary>
        /// Prepares a value for a quoted SQL literal by doubling single quotes, so A'1 becomes
        /// A''1; null becomes "".
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Applies SqlText to each list element and returns a new list in the same order.
        /// </summary>
        private static ArrayList SqlTextListe(ArrayList werte)
        {
            ArrayList liste = new ArrayList();
            foreach (object wert in werte)
            {
                liste.Add(SqlText(wert));
            }
            return liste;
        }

        /// <summary>
        /// Makes a value JSON-ready. Null becomes "", a DateTime becomes its current-culture
        /// string, and a double is rounded to nachkommastellen, so 3.14159 gives 3.14. Other types
        /// pass unchanged, and errors are logged at debug level.
        /// </summary>
        private object PrepareValue(object value)
        {
            
            object result = value;
            if (value == null)
            {
                return "";
            }
            try
            {
                
                switch (value.GetType().Name)
                {
                    case "DateTime":
                        result = value.ToString();
                        break;
                    case "Double":
                        result = Math.Round(Convert.ToDouble(value), nachkommastellen);
                        break;               
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                log.DebugFormat("Fehler in PrepareValue() {0}!", ex.Message);
                
            }

            return result;
        }

        /// <summary>
        /// Formats dates for SQL literals. With isSQL it uses the sortable pattern
        /// yyyy-MM-ddTHH:mm:ss. Otherwise it uses invariant month/day/year with a 12-hour clock and
        /// AM/PM.
        /// </summary>
        private string DateToString(DateTime dt)
        {
            if (this.isSQL)
            {
                return dt.ToString("s");
                
            }

            return dt.ToString(@"MM\/dd\/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Comparer for descending date order. It swaps the arguments before DateTime.Compare, and
        /// values that do not convert to DateTime throw.
        /// </summary>
        private class DateTimeAbsteigend : IComparer
        {
            public int Compare(object objA, object objB)
            {
                return DateTime.Compare(Convert.ToDateTime(objB), Convert.ToDateTime(objA));
            }
        }
    }
}
