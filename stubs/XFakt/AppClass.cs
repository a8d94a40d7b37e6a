/*
 * Stand-in für den Selectline COM-Server XFakt (ProgId XFakt.App): die Anwendung. Sie meldet sich
 * an, wählt den Mandanten und öffnet Abfragen, Tabellen, Belege und das Lager auf der
 * SQLite-Datenbank (siehe Datenbank.cs). Alle Antworten kommen aus der Datenbank.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace XFakt
{
    public class AppClass
    {
        private string strBenutzer = "";
        private string strMandant = "";

        public bool ApplicationReady()
        {
            return true;
        }

        public void Login(string kuerzel, string passwort)
        {
            strBenutzer = kuerzel;
        }

        public void SetzeOptionen(string optionen)
        {
        }

        /// <summary>Beantwortet Zeilen "Name" mit Zeilen "Name;Wert" aus der Tabelle OPTIONEN.</summary>
        public void LiesOptionen(ref string optionen)
        {
            StringBuilder antwort = new StringBuilder();
            foreach (string name in optionen.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                antwort.AppendFormat("{0};{1}\n", name, Datenbank.Wert("select Wert from OPTIONEN where Name=@p0", name));
            }
            optionen = antwort.ToString();
        }

        public void GetMandant(string mandant, int auswahl)
        {
            strMandant = mandant;
        }

        public string Mandant()
        {
            return strMandant;
        }

        public string Benutzer()
        {
            return strBenutzer;
        }

        public object CreateQuery(string sql)
        {
            OleQuery q = new OleQuery();
            q.SetSqlText(sql);
            return q;
        }

        public object CreateTable(string tabelle)
        {
            return new OleTable(tabelle);
        }

        public Lager CreateLager()
        {
            return new Lager();
        }

        public BelegTypen GetBelegTypen()
        {
            return new BelegTypen(Datenbank.Abfrage("select * from BELARTEN order by Nummer"));
        }

        public Fehler LetzterFehler()
        {
            return new Fehler(Datenbank.LetzterFehler);
        }

        public double Listenpreis(string artikelnummer)
        {
            return Convert.ToDouble(Datenbank.Wert("select Listenpreis from ARKALK where Artikelnummer=@p0", artikelnummer));
        }

        /// <summary>Legt einen Datensatz mit der nächsten freien Nummer an.</summary>
        public void DatensatzAnlegen(string tabelle, ref string nummer, string[] felder, string[] werte)
        {
            OleTable t = new OleTable(tabelle);
            nummer = Convert.ToString(Datenbank.Wert("select ifnull(max(cast(" + t.Schluessel + " as integer)),0)+1 from " + t.Tabelle));
            t.Append();
            t.PutField(t.Schluessel, nummer);
            for (int i = 0; i < felder.Length; i++)
            {
                t.PutField(felder[i], werte[i]);
            }
            t.Post();
        }

        /// <summary>Ein neuer Beleg; ohne Nummer bekommt er die nächste freie seines Typs.</summary>
        public OleBeleg NeuerBelegAuto(string typ, string nummer)
        {
            if (nummer == "")
            {
                nummer = Convert.ToString(Datenbank.Wert("select ifnull(max(cast(Belegnummer as integer)),0)+1 from BELEG where Belegtyp=@p0", typ));
            }
            return new OleBeleg(typ, nummer, null);
        }

        public OleBeleg EditBeleg(string typ, string nummer)
        {
            return new OleBeleg(typ, nummer, Datenbank.ErsteZeile(string.Format("Beleg {0} {1} nicht vorhanden", typ, nummer),
                "select * from BELEG where Belegtyp=@p0 and Belegnummer=@p1", typ, nummer));
        }

        public void DeleteBeleg(string typ, string nummer)
        {
            Datenbank.Ausfuehren("delete from BELEGP where Belegtyp=@p0 and Belegnummer=@p1", typ, nummer);
            Datenbank.Ausfuehren("delete from BELEG where Belegtyp=@p0 and Belegnummer=@p1", typ, nummer);
        }
    }

    public class Fehler
    {
        public string Meldung;

        internal Fehler(string meldung)
        {
            Meldung = meldung;
        }
    }
}
