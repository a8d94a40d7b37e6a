/*
 * Holds the shared state of a process: a trimmed filter string, the time of the last transfer, and
 * test and error flags. It also offers derived classes a conversion between net and gross amounts.
 */
using System;

namespace WelviTix.Prozess
{
	/// <summary>
	/// öffentliche Funktionen, Prozeduren und Eigenschaften
	/// </summary>
	public class Prozess
	{
		private string strWhere;
		private DateTime dateLetzteUebertragung;
		private bool boolTest;
		private bool boolFehler;

		public Prozess()
		{
			strWhere="";
			// Starts at DateTime.MinValue, which is earlier than any real transfer time.
			dateLetzteUebertragung=DateTime.MinValue;
			boolTest=false;
			boolFehler=false;
		}
		public string Where
		{
			get { return strWhere; }
			set { strWhere=value.Trim(); }
		}			
		public DateTime LetzteUebertragung
		{
			get { return dateLetzteUebertragung; }
			set { dateLetzteUebertragung=value; }
		}
		public bool Test
		{
			get { return boolTest; }
			set { boolTest=value; }
		}
		public bool Fehler
		{
			get { return boolFehler; }
			set { boolFehler=value; }
		}
		/// <summary>
		/// "N" adds tax and "B" removes it: 100, "N", 19 gives 119, and 119, "B", 19 gives 100. Any
		/// other type returns the amount unchanged.
		/// </summary>
		protected Double NettoBrutto(Object betrag,String typ,double steuer)
		{
			Double dblBetrag=Convert.ToDouble(betrag);
			if(typ=="N") dblBetrag=Convert.ToDouble(betrag)*(1+steuer/100);
			if(typ=="B") dblBetrag=Convert.ToDouble(betrag)/(1+steuer/100);
			return dblBetrag;
		}
	}
}
