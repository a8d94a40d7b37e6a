/*
 * Stand-in für den Selectline COM-Server XFakt: eine Tabelle mit Satzzeiger. "KU" ist KUNDEN mit
 * dem Schlüssel Nummer, "AD" ist ADRESS (Index Adresstypen = Spalte Adresstyp). PutField ändert
 * den aktuellen Satz, Post schreibt ihn.
 */
using System;
using System.Collections.Generic;

namespace XFakt
{
    /// <summary>
    /// FindKey loads the first row whose key column equals the given value, keeps it as the current
    /// record and remembers its rowid; Append clears the record and sets the rowid to zero; Post
    /// passes both to Datenbank.Schreiben and keeps the rowid it returns.
    /// </summary>
    public class OleTable
    {
        internal readonly string Tabelle;
        internal string Schluessel;
        private Dictionary<string, object> satz;
        private long rowid;

        internal OleTable(string kurzname)
        {
            switch (kurzname)
            {
                case "KU":
                    Tabelle = "KUNDEN";
                    Schluessel = "Nummer";
                    break;
                case "AD":
                    Tabelle = "ADRESS";
                    Schluessel = "Adresse";
                    break;
                default:
                    throw Datenbank.Fehler(string.Format("Tabelle {0} nicht vorhanden", kurzname));
            }
        }

        public void SetIndex(string index)
        {
            if (index != "Adresstypen")
            {
                throw Datenbank.Fehler(string.Format("Index {0} nicht vorhanden", index));
            }
            Schluessel = "Adresstyp";
        }

        public bool FindKey(object schluessel)
        {
            List<Dictionary<string, object>> zeilen = Datenbank.Abfrage("select rowid as Satznummer, * from " + Tabelle + " where \"" + Schluessel + "\"=@p0", schluessel);
            if (zeilen.Count == 0)
            {
                return false;
            }
            rowid = Convert.ToInt64(zeilen[0]["Satznummer"]);
            zeilen[0].Remove("Satznummer");
            satz = zeilen[0];
            return true;
        }

        public object LastKey()
        {
            return Convert.ToString(Datenbank.Wert("select max(\"" + Schluessel + "\") from " + Tabelle));
        }

        public void Append()
        {
            satz = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            rowid = 0;
        }

        public void PutField(string feld, object wert)
        {
            Datenbank.FeldPruefen(Tabelle, feld);
            satz[feld] = wert;
        }

        public object GetField(string feld)
        {
            Datenbank.FeldPruefen(Tabelle, feld);
            object wert;
            satz.TryGetValue(feld, out wert);
            return wert;
        }

        public void Post()
        {
            rowid = Datenbank.Schreiben(Tabelle, satz, rowid);
        }
    }
}
