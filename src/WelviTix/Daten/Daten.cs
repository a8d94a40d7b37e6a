/*
 * Daten holds a tree of named nodes. Each node has an optional value, string attributes in a
 * SortedList and ordered child nodes in arrDaten. Children are appended with AddDaten, and GetWert
 * and GetDaten search only the direct children, linearly in insertion order. Both return the first
 * node whose name matches exactly, case-sensitively. String properties and names are trimmed when
 * set, so setting null throws NullReferenceException.
 */
using System;
using System.Collections;

namespace WelviTix.Daten
{
    /// <summary>
    /// Daten
    /// 
    /// Hierarchischer Datencontainer mit Name/Wert-Paaren und Attributen.
    /// </summary>
    public class Daten
    {
        private string strNummer;
        private string strTyp;
        private string strKennung;
        private SortedList arrInhalt;
        private ArrayList arrEigenschaft;
        private string strName;
        private SortedList arrAttribut;
        private object varWert;
        private ArrayList arrDaten;

        /// <summary>
        /// Konstruktor nach Overlading
        /// </summary>
        public Daten()
        {
            // All four collections are created here, and the other constructors chain to this one,
            // so the lists are never null unless Inhalt is later set to null.
            arrEigenschaft = new ArrayList();
            arrAttribut = new SortedList();
            arrDaten = new ArrayList();
            arrInhalt = new SortedList();
        }

        public Daten(string strName)
            : this()
        {
            // A null name throws here, because Trim is called on it.
            this.strName = strName.Trim();
        }

        public Daten(string strName, object varWert)
            : this()
        {
            this.strName = strName.Trim();
            this.varWert = varWert;
        }

        /// <summary>
        /// [Property] Uebergabewert Strings
        /// </summary>
        public string Nummer
        {
            get
            {
                return strNummer;
            }
            set
            {
                strNummer = value.Trim();
            }
        }

        /// <summary>
        /// [Property] Uebergabewert Strings
        /// </summary>
        public string Typ
        {
            get
            {
                return strTyp;
            }
            set
            {
                strTyp = value.Trim();
            }
        }

        /// <summary>
        /// [Property] Uebergabewert Strings
        /// </summary>
        public string Kennung
        {
            get
            {
                return strKennung;
            }
            set
            {
                strKennung = value.Trim();
            }
        }

        /// <summary>
        /// [Property] Inhalt
        /// </summary>
        public SortedList Inhalt
        {
            get
            {
                return arrInhalt;
            }
            set
            {
                // This stores the caller's list reference, so later changes made through either
                // reference are seen by both.
                arrInhalt = value;
            }
        }

        /// <summary>
        /// [Property] Attribute
        /// </summary>
        public SortedList Attribute
        {
            // There is no setter, but the returned list can be changed directly, which bypasses
            // the string conversion done in AddAttribut.
            get
            {
                return arrAttribut;
            }
        }

        /// <summary>
        /// [Property] Elemente
        /// </summary>
        public ArrayList Elemente
        {
            get
            {
                return arrDaten;
            }
        }

        /// <summary>
        /// [Property] Uebergabewert Strings
        /// </summary>
        public string Name
        {
            get
            {
                return strName;
            }
            set
            {
                strName = value.Trim();
            }
        }

        /// <summary>
        /// [Property] Wert
        /// </summary>
        public object Wert
        {
            get
            {
                return varWert;
            }
            set
            {
                varWert = value;
            }
        }

        /// <summary>
        /// AddEigenschaft
        /// </summary>
        public Eigenschaft AddEigenschaft(Eigenschaft varEigenschaft)
        {
            arrEigenschaft.Add(varEigenschaft);

            return varEigenschaft;
        }

        public Eigenschaft AddEigenschaft()
        {
            Eigenschaft varEigenschaft = new Eigenschaft();
            return AddEigenschaft(varEigenschaft);
        }

        /// <summary>
        /// AddDaten
        /// </summary>
        /// <param name="varDaten"></param>
        public Daten AddDaten(Daten varDaten)
        {
            arrDaten.Add(varDaten);

            return varDaten;
        }

        /// <summary>
        /// AddAttribut
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="varWert"></param>
        public void AddAttribut(string strName, object varWert)
        {
            // SortedList.Add throws ArgumentException on a duplicate key, so an existing key is
            // overwritten instead. Values are stored as strings, and a null value becomes an empty
            // string.
            if (arrAttribut.ContainsKey(strName))
            {
                arrAttribut[strName] = Convert.ToString(varWert);
            }
            else
            {
                arrAttribut.Add(strName, Convert.ToString(varWert));
            }
        }

        /// <summary>
        /// GetAttribut
        /// </summary>
        /// <param name="strName"></param>
        public string GetAttribut(string strName)
        {
            // A missing key makes the indexer return null, which Convert.ToString turns into an
            // empty string. Callers therefore cannot tell a missing attribute from an empty one.
            return Convert.ToString(arrAttribut[strName]);
        }

        /// <summary>
        /// GetWert
        /// </summary>
        public string GetWert(string strName)
        {
            // The first child with an equal name wins. For children ("a",5) and ("a",7),
            // GetWert("a") returns "5". A matching child whose Wert is null yields an empty
            // string, while no match yields null.
            foreach (Daten objDaten in arrDaten)
            {
                if (objDaten.Name == strName)
                {
                    return Convert.ToString(objDaten.Wert);
                }
            }

            return null;
        }

        /// <summary>
        /// GetDaten
        /// </summary>
        public Daten GetDaten(string name)
        {
            return GetDaten(name, null, null);
        }

        /// <summary>
        /// GetDaten nach erweiterter Funktion
        /// 
        /// liefert das Objekt bzgl. name
        /// liefert das Objekt bzgl. name und bzgl. attribut gleich value
        /// </summary>
        public Daten GetDaten(string name, string attribut, string value)
        {
            // The attribute filter applies only when both attribut and value are non-null;
            // otherwise the first name match is returned. A name match whose attribute differs is
            // skipped and the scan continues. For children x[id=1] and x[id=2],
            // GetDaten("x","id","2") returns the second. Because GetAttribut returns an empty
            // string for a missing key, a value of "" also matches children that lack the
            // attribute.
            foreach (Daten objDaten in arrDaten)
            {
                if (objDaten.Name == name)
                {
                    if (attribut != null && value != null)
                    {
                        if (objDaten.GetAttribut(attribut) == value)
                        {
                            return objDaten;
                        }
                    }
                    else
                    {
                        return objDaten;
                    }
                }
            }
            return null;
        }
    }
}
