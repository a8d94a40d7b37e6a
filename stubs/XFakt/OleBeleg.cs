/*
 * Stand-in für den Selectline COM-Server XFakt: ein Beleg (Zeile in BELEG) und seine Positionen
 * (Zeilen in BELEGP). Ein unbekanntes Feld gibt einen Fehler, SetArtikel ebenso für einen Artikel,
 * der nicht in ART steht. Save schreibt den Beleg.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace XFakt
{
    public class OleBeleg
    {
        private readonly Dictionary<string, object> felder = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private long rowid;

        internal OleBeleg(string typ, string nummer, Dictionary<string, object> zeile)
        {
            if (zeile != null)
            {
                rowid = Convert.ToInt64(Datenbank.Wert("select rowid from BELEG where Belegtyp=@p0 and Belegnummer=@p1", typ, nummer));
                foreach (KeyValuePair<string, object> feld in zeile)
                {
                    felder[feld.Key] = feld.Value;
                }
            }
            else
            {
                felder["Datum"] = DateTime.Today;
            }
            felder["Belegtyp"] = typ;
            felder["Belegnummer"] = nummer;
        }

        public object GetField(string feld)
        {
            Datenbank.FeldPruefen("BELEG", feld);
            object wert;
            felder.TryGetValue(feld, out wert);
            return wert;
        }

        public void PutField(string feld, object wert)
        {
            Datenbank.FeldPruefen("BELEG", feld);
            felder[feld] = wert;
        }

        /// <summary>Setzt den Kunden und übernimmt seine Anschrift und Preisgruppe.</summary>
        public void SetAdresse(string kunde)
        {
            foreach (KeyValuePair<string, object> feld in Datenbank.ErsteZeile(string.Format("Kunde {0} nicht vorhanden", kunde),
                "select Anrede, Vorname, Name, Zusatz, Strasse, Land, Plz, Ort, Preisgruppe, Preistyp from KUNDEN where Nummer=@p0", kunde))
            {
                felder[feld.Key] = feld.Value;
            }
            felder["Adressnummer"] = kunde;
        }

        public void SetZahlungsbedingung(string zahlung)
        {
            felder["Zahlungsbedingung"] = zahlung;
        }

        public void SetPreisgruppe(string gruppe)
        {
            felder["Preisgruppe"] = gruppe;
        }

        public void SetPreistyp(string typ)
        {
            felder["PreisTyp"] = typ;
        }

        public void AddKopftextLine(string zeile)
        {
            ZeileAnhaengen("Kopftext", zeile);
        }

        public void AddFusstextLine(string zeile)
        {
            ZeileAnhaengen("Fusstext", zeile);
        }

        private void ZeileAnhaengen(string feld, string zeile)
        {
            felder[feld] = felder.ContainsKey(feld) && felder[feld] != null ? felder[feld] + "\n" + zeile : zeile;
        }

        public void Save()
        {
            rowid = Datenbank.Schreiben("BELEG", felder, rowid);
        }

        public OlePos CreatePos(string typ)
        {
            return new OlePos(Convert.ToString(felder["Belegtyp"]), Convert.ToString(felder["Belegnummer"]));
        }
    }

    public class OlePos
    {
        private readonly Dictionary<string, object> felder = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal OlePos(string typ, string nummer)
        {
            felder["Belegtyp"] = typ;
            felder["Belegnummer"] = nummer;
        }

        /// <summary>Kalkulationspreis des Artikels: Einstandspreis mit Aufschlägen aus ARKALK.</summary>
        public double KalkpreisEuro
        {
            get
            {
                return Convert.ToDouble(Datenbank.Wert("select ifnull(ESPreis,0)*(100+ifnull(AufschlagES,0))/100+ifnull(AufschlagESAbs,0) from ARKALK where Artikelnummer=@p0", felder["Artikelnummer"]));
            }
        }

        public void SetArtikel(string artikelnummer)
        {
            foreach (KeyValuePair<string, object> feld in Datenbank.ErsteZeile(string.Format("Artikel {0} nicht vorhanden", artikelnummer),
                "select Artikelnummer, Bezeichnung, Zusatz, Gewicht from ART where Artikelnummer=@p0", artikelnummer))
            {
                felder[feld.Key] = feld.Value;
            }
        }

        public void SetEingabeMenge(string menge)
        {
            felder["Menge"] = double.Parse(menge, NumberStyles.Float, CultureInfo.GetCultureInfo("de-DE"));
        }

        public void SetBezeichnung(string text)
        {
            felder["Bezeichnung"] = text;
        }

        public void SetZusatz(string text)
        {
            felder["Zusatz"] = text;
        }

        public void SetEinzelPreis(double preis)
        {
            felder["Einzelpreis"] = preis;
        }

        public void SetRabatt(double rabatt)
        {
            felder["Rabatt"] = rabatt;
        }

        public void SetGesamtPreis(double preis)
        {
            felder["Gesamtpreis"] = preis;
        }

        public void PutExtraField(string feld, string wert)
        {
            Datenbank.FeldPruefen("BELEGP", feld);
            felder[feld] = wert;
        }

        public void Save(int modus)
        {
            felder["Kennung"] = Guid.NewGuid().ToString();
            felder["Posnummer"] = Convert.ToInt32(Datenbank.Wert("select count(*)+1 from BELEGP where Belegtyp=@p0 and Belegnummer=@p1", felder["Belegtyp"], felder["Belegnummer"]));
            Datenbank.Schreiben("BELEGP", felder, 0);
        }
    }
}
