/*
 * Stand-in für den Selectline COM-Server XFakt: die Belegarten aus der Tabelle BELARTEN.
 */
using System;
using System.Collections.Generic;

namespace XFakt
{
    public class BelegTypen
    {
        private readonly List<Dictionary<string, object>> zeilen;

        internal BelegTypen(List<Dictionary<string, object>> zeilen)
        {
            this.zeilen = zeilen;
        }

        public int Count
        {
            get { return zeilen.Count; }
        }

        public BelegTyp get_BelegTyp(int index)
        {
            return new Belegart(zeilen[index]);
        }
    }

    public interface BelegTyp
    {
        string AdressBK { get; }
        string AuswertKennzeichen { get; }
        string BelegTyp { get; }
        string Beschreibung { get; }
        int EAFaktor { get; }
        string UmsatzKennzeichen { get; }
    }

    internal class Belegart : BelegTyp
    {
        private readonly Dictionary<string, object> zeile;

        internal Belegart(Dictionary<string, object> zeile)
        {
            this.zeile = zeile;
        }

        public string AdressBK { get { return Convert.ToString(zeile["AdressBlobKey"]); } }
        public string AuswertKennzeichen { get { return Convert.ToString(zeile["BelegAuswer"]); } }
        public string BelegTyp { get { return Convert.ToString(zeile["Belegtyp"]); } }
        public string Beschreibung { get { return Convert.ToString(zeile["Bezeichnung"]); } }
        public int EAFaktor { get { return Convert.ToInt32(zeile["EA"]); } }
        public string UmsatzKennzeichen { get { return Convert.ToString(zeile["Umsatz"]); } }
    }
}
