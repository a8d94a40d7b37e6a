/*
 * Holds one address as typed fields for salutation, names, company, extra lines, street, postal
 * data, phone numbers, fax, e-mail, homepage, role and department.
 */
using System;

namespace WelviTix.Daten
{
	/// <summary>
	/// AmazonKonverter.Beleg does not use these properties; it fills addresses through Inhalt with
	/// keys such as Name, Strasse, Ort, Plz and Land.
	/// </summary>
	public class Adresse : Daten
	{
		string strBriefanrede;
		string strAnrede;
		string strVorname;
		string strName;
		string strFirma;
		string strZusatz1;
		string strZusatz2;
		string strStrasse;
		string strLand;
		string strPlz;
		string strOrt;
		string strTelefon1;
		string strTelefon2;
		string strTelefon3;
		string strFax;
		string strMobil;
		string strEmail;
		string strHomepage;
		string strFunktion;
		string strAbteilung;
		public Adresse() : base() {}

		public string Briefanrede
		{
			get { return strBriefanrede; }
			// Every setter in this class trims the value before storing it, so " Herr " is stored
			// as "Herr", and assigning null throws NullReferenceException.
			set { strBriefanrede = value.Trim(); }
		}
		public string Anrede
		{
			get { return strAnrede; }
			set { strAnrede = value.Trim(); }
		}
		public string Vorname
		{
			get { return strVorname; }
			set { strVorname = value.Trim(); }
		}
		public string Name
		{
			get { return strName; }
			set { strName = value.Trim(); }
		}
		public string Firma
		{
			get { return strFirma; }
			set { strFirma = value.Trim(); }
		}
		public string Zusatz1
		{
			get { return strZusatz1; }
			set { strZusatz1 = value.Trim(); }
		}
		public string Zusatz2
		{
			get { return strZusatz2; }
			set { strZusatz2 = value.Trim(); }
		}
		public string Strasse
		{
			get { return strStrasse; }
			set { strStrasse = value.Trim(); }
		}
		public string Land
		{
			get { return strLand; }
			set { strLand = value.Trim(); }
		}
		public string Plz
		{
			get { return strPlz; }
			set { strPlz = value.Trim(); }
		}
		public string Ort
		{
			get { return strOrt; }
			set { strOrt = value.Trim(); }
		}
		public string Telefon1
		{
			get { return strTelefon1; }
			set { strTelefon1 = value.Trim(); }
		}
		public string Telefon2
		{
			get { return strTelefon2; }
			set { strTelefon2 = value.Trim(); }
		}
		public string Telefon3
		{
			get { return strTelefon3; }
			set { strTelefon3 = value.Trim(); }
		}
		public string Fax
		{
			get { return strFax; }
			set { strFax = value.Trim(); }
		}
		public string Mobil
		{
			get { return strMobil; }
			set { strMobil = value.Trim(); }
		}
		public string Email
		{
			get { return strEmail; }
			set { strEmail = value.Trim(); }
		}
		public string Homepage
		{
			get { return strHomepage; }
			set { strHomepage = value.Trim(); }
		}
		public string Funktion
		{
			get { return strFunktion; }
			set { strFunktion = value.Trim(); }
		}
		public string Abteilung
		{
			get { return strAbteilung; }
			set { strAbteilung = value.Trim(); }
		}
	}
}
