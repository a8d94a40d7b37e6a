/*
 * Holds one document line: trimmed texts, quantity, unit and total price and weight as doubles,
 * plus its own keyed collection of extra Daten entries. Values are only stored; nothing here
 * derives Gesamtpreis from Menge and Einzelpreis, so callers must set it themselves.
 */
using System;
using System.Collections;

namespace WelviTix.Daten
{
	/// <summary>
	/// Beleg oder Belegposition
	/// </summary>
	public class Position : Daten
	{
		private String strBezeichnung;
		private String strZusatz;
		private String strLangtext;
		private double dblMenge;
		private double dblEinzelpreis;
		private String strRabatt;
		private double dblGesamtpreis;
		private String strSteuer;
		private String strPreistyp;
		private double dblGewicht;
		private SortedList arrDaten;

		public Position()
		{
			// Every new position starts with Typ "A", and Beleg.AddPosition keeps that value;
			// callers that need another type overwrite it after creation.
			this.Typ="A";
			arrDaten=new SortedList();
		}
		public String Bezeichnung
		{
			get { return strBezeichnung; }
			// Trims like the header fields, so a null value throws.
			set { strBezeichnung=value.Trim(); }
		}
		public String Zusatz
		{
			get { return strZusatz; }
			set { strZusatz=value.Trim(); }
		}
		public String Langtext
		{
			get { return strLangtext; }
			set { strLangtext=value.Trim(); }
		}
		public Double Menge
		{
			get { return dblMenge; }
			set { dblMenge=value; }
		}
		public Double Einzelpreis
		{
			get { return dblEinzelpreis; }
			set { dblEinzelpreis=value; }
		}
		public String Rabatt
		{
			get { return strRabatt; }
			set { strRabatt=value.Trim(); }
		}
		/// <summary>
		/// Not computed from Menge and Einzelpreis; it stays 0 unless set.
		/// </summary>
		public Double Gesamtpreis
		{
			get { return dblGesamtpreis; }
			set { dblGesamtpreis=value; }
		}
		public Double Gewicht
		{
			get { return dblGewicht; }
			set { dblGewicht=value; }
		}		
		public String Steuer
		{
			get { return strSteuer; }
			set { strSteuer=value.Trim(); }
		}
		public String Preistyp
		{
			get { return strPreistyp; }
			set { strPreistyp=value.Trim(); }
		}
		public Daten AddDaten(String strTyp)
		{
			Daten objDaten=new Daten();
			objDaten.Typ=strTyp;
			// Same rule as in Beleg: each type can be added only once per position, and a repeated
			// type throws ArgumentException.
			arrDaten.Add(strTyp,objDaten);
			return objDaten;
		}
		public Daten GetDaten(String strTyp)
		{
			if(arrDaten.ContainsKey(strTyp))
				return (Daten)arrDaten[strTyp];
			else
				return null;
		}
	}
}
