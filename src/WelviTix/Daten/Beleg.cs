/*
 * Holds the header of a document: a date, trimmed text fields, an ordered list of positions, and
 * four keyed collections for addresses, payments, shipping entries and extra data. Callers create
 * the header, fill it through AddPosition and the typed Add methods, and read it back through
 * Positionen and the Get methods. Each typed Add method creates the child, stores its key in the
 * child's Typ and files it under that key. Keyed lookups return null for an unknown key instead of
 * throwing.
 */
using System;

namespace WelviTix.Daten
{
	using System;
	using System.Collections;

	/// <summary>
	/// Beleg - Kopfdaten
	/// </summary>
	public class Beleg : Daten
	{
		private DateTime dateDatum;
		private String strId;
		private String strUnserZeichen;
		private String strIhrZeichen;
		private String strIhrAuftrag;
		private String strIhrAuftragVom;
		private String strPreisgruppe;
		private String strPreistyp;
		private String strRabatt;
		private String strWaehrung;
		private String strVertreter;
		private String strSachbearbeiter;
		private String strSprache;
		private String strKopftext;
		private String strFusstext;
		/// <summary>
		/// Positions have no key and keep the order in which AddPosition was called.
		/// </summary>
		private ArrayList arrPosition;
		/// <summary>
		/// Keyed by the type string passed to the Add method and kept sorted by that key, not by
		/// insertion order.
		/// </summary>
		private SortedList arrVersand;
		private SortedList arrAdresse;
		private SortedList arrZahlung;
		private SortedList arrDaten;

		/// <summary>
		/// All collections are created here, so the Add and Get methods never meet a null
		/// collection.
		/// </summary>
		public Beleg()
		{
			arrPosition=new ArrayList();
			arrAdresse=new SortedList();
			arrVersand=new SortedList();
			arrZahlung=new SortedList();
			arrDaten=new SortedList();
		}
		public DateTime Datum
		{
			get { return dateDatum; }
			set { dateDatum=value; }
		}
		public String Id
		{
			get { return strId; }
			// Every string setter trims its value, so a null value throws a
			// NullReferenceException; pass an empty string for "no value".
			set { strId=value.Trim(); }
		}
		public String UnserZeichen
		{
			get { return strUnserZeichen; }
			set { strUnserZeichen=value.Trim(); }
		}
		public String IhrZeichen
		{
			get { return strIhrZeichen; }
			set { strIhrZeichen=value.Trim(); }
		}
		public String IhrAuftrag
		{
			get { return strIhrAuftrag; }
			set { strIhrAuftrag=value.Trim(); }
		}
		public String IhrAuftragVom
		{
			get { return strIhrAuftragVom; }
			set { strIhrAuftragVom=value.Trim(); }
		}
		public String Preisgruppe
		{
			get { return strPreisgruppe; }
			set { strPreisgruppe=value.Trim(); }
		}
		public String Preistyp
		{
			get { return strPreistyp; }
			set { strPreistyp=value.Trim(); }
		}
		public String Rabatt
		{
			get { return strRabatt; }
			set { strRabatt=value.Trim(); }
		}
		public String Waehrung
		{
			get { return strWaehrung; }
			set { strWaehrung=value.Trim(); }
		}
		public String Vertreter
		{
			get { return strVertreter; }
			set { strVertreter=value.Trim(); }
		}
		public String Sachbearbeiter
		{
			get { return strSachbearbeiter; }
			set { strSachbearbeiter=value.Trim(); }
		}
		public String Sprache
		{
			get { return strSprache; }
			set { strSprache=value.Trim(); }
		}
		public String Kopftext
		{
			get { return strKopftext; }
			set { strKopftext=value.Trim(); }
		}
		public String Fusstext
		{
			get { return strFusstext; }
			set { strFusstext=value.Trim(); }
		}
		public ArrayList Positionen
		{
			get { return arrPosition; }
		}
		/// <summary>
		/// Returns the new, empty position already appended, so the caller fills it afterwards and
		/// the order of calls becomes the order in Positionen.
		/// </summary>
		public Position AddPosition()
		{
			Position objDaten=new Position();
			arrPosition.Add(objDaten);
			return objDaten;
		}
		public Adresse AddAdresse(String strTyp)
		{
			Adresse objDaten=new Adresse();
			objDaten.Typ=strTyp;
			// SortedList.Add throws ArgumentException when this type was already added and
			// ArgumentNullException for a null type, so each type can be added only once per
			// document.
			arrAdresse.Add(strTyp,objDaten);
			return objDaten;
		}
		public Zahlung AddZahlung(String strTyp)
		{
			Zahlung objDaten=new Zahlung();
			objDaten.Typ=strTyp;
			arrZahlung.Add(strTyp,objDaten);
			return objDaten;
		}
		public Versand AddVersand(String strTyp)
		{
			Versand objDaten=new Versand();
			objDaten.Typ=strTyp;
			arrVersand.Add(strTyp,objDaten);
			return objDaten;
		}
		public Daten AddDaten(String strTyp)
		{
			Daten objDaten=new Daten();
			objDaten.Typ=strTyp;
			arrDaten.Add(strTyp,objDaten);
			return objDaten;
		}

		/// <summary>
		/// Returns the payment with the smallest key in sort order, not the first one added; with
		/// types "U" and "B" it returns the "B" entry. Returns null when no payment was added.
		/// </summary>
		public Zahlung GetZahlung()
		{
			if(arrZahlung.Count>0)
				return (Zahlung)arrZahlung.GetByIndex(0);
			else
				return null;
		}
		public Adresse GetAdresse(String strTyp)
		{
			// ContainsKey throws on a null key, so GetAdresse(null) throws rather than returning
			// null.
			if(arrAdresse.ContainsKey(strTyp))
				return (Adresse)arrAdresse[strTyp];
			else
				return null;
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
