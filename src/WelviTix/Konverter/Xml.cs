/*
 * Turns one order file into a Beleg object graph and writes article or customer data as export
 * files, all at the path held in Pfad. Beleg runs decrypt and then gunzip on that path, streams
 * the XML and hands the Beleg subtree to ReadXmlNode. ReadXmlNode calls itself for each nested
 * Adresse, Zahlung, Position, DatenFrei or PositionFrei element. Artikel and Kunde go through
 * write, which builds the root elements and lets WriteXmlNode emit the Daten tree recursively. It
 * then gzips and encrypts the file, the reverse order of reading. The fields oBeleg and oPosition
 * hold state across the recursive reads, so Beleg must create oBeleg before any node is parsed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Globalization;

namespace WelviTix.Konverter
{
    public class Xml : Konverter
    {
        /// <summary>
        /// The document being filled; ReadXmlNode attaches every address, payment, position and
        /// free-data block to it.
        /// </summary>
        private Daten.Beleg oBeleg;
        /// <summary>
        /// Kept as a field, not a local, so a PositionFrei handled in a later recursive call
        /// attaches to the most recently opened Position.
        /// </summary>
        private Daten.Position oPosition;

        public Xml()
        {
        }

        /// <summary>
        /// liest einen Beleg aus der XML-Datei
        /// </summary>
        /// <returns></returns>
        public Daten.Beleg Beleg()
        {
            // Any exception, including a malformed date or a duplicate field name, is logged at
            // debug level and turns the result into null. In that case the file is not deleted.
            XmlReader xmlDaten = null;
            try
            {
                //Entschlüsselt Datei
                decrypt(Pfad);
                //Entpackt Datei		
                gunzip(Pfad);
                XmlReaderSettings xmlSettings = new XmlReaderSettings();
                // Fragment conformance lets the reader accept content that is not a single-rooted
                // document. ReadToFollowing then skips ahead to the first Beleg element.
                xmlSettings.ConformanceLevel = ConformanceLevel.Fragment;
                xmlSettings.IgnoreWhitespace = true;
                xmlSettings.IgnoreComments = true;

                //Lädt die Belegdaten aus der Datei
                xmlDaten = XmlReader.Create(Pfad, xmlSettings);
                //Erzeuge neuen Beleg
                oBeleg = new Daten.Beleg();
                //Lese den Inhalt der Datei)
                xmlDaten.ReadToFollowing("Beleg");
                // ReadSubtree limits parsing to the Beleg element. Inside it the Beleg tag itself
                // is depth 0.
                ReadXmlNode(xmlDaten.ReadSubtree());
                xmlDaten.Close();
                // Datei löschen
                if (!Convert.ToBoolean(Kommandozeile.getArg("debug", false)))
                {
                    // Deleted only after a successful parse. Passing debug keeps the decrypted and
                    // unpacked file for inspection.
                    System.IO.File.Delete( Pfad );
                }
                return oBeleg;
            }
            catch( UnauthorizedAccessException eX )
            {
                log.DebugFormat( "Beleg: A file access error occurred: {0}", eX.Message );
            }
            catch ( Exception eX ) 
            {
                log.DebugFormat( "Beleg: {0}",eX.Message );
            }
            finally
            {
                if (xmlDaten != null)
                {
                    xmlDaten.Close();
                }
            }
            return null;
        }


        /// <summary>
        ///  lädt einen XmlNode
        /// </summary>
        /// <param name="xmlDaten">XmlReader</param>
        /// <returns>sortierte Liste mit Daten</returns>
        private SortedList ReadXmlNode(XmlReader xmlDaten) 
        {
            // Each call sees one element as its own depth 0, because ReadSubtree restarts depths.
            // Its direct children (depth 1) are field names, and their text (depth 2) is the field
            // value. Nested record elements are passed to a fresh call, so their fields land in
            // their own lists.
            SortedList sAllData = new SortedList();

            SortedList sAttribs = new SortedList();
            SortedList sNodedata = new SortedList();
            String tagName = "";
            String actName = "";
            String val = "";

            //Variablen zur Belegerfassung
            Daten.Adresse oAdresse = null;
            Daten.Zahlung oZahlung = null;
            Daten.Daten oDaten = null;

            // Einlesen der XML-Datei als Reader
            while (xmlDaten.Read())
            {
                switch (xmlDaten.NodeType)
                {
                    case XmlNodeType.Element:
                        //Name und Attribute Hauptknoten ermitteln
                        if (xmlDaten.Depth == 0)
                        {
                            //diesen Knotennamen merken
                            tagName=xmlDaten.Name;

                            if (xmlDaten.HasAttributes)
                            {
                                //alle Attribute durchlaufen
                                while (xmlDaten.MoveToNextAttribute())
                                {
                                    // The attributes of the depth-0 element are read before the
                                    // switch below needs Id, Datum or Typ.
                                    sAttribs.Add(xmlDaten.Name, xmlDaten.Value);
                                }
                            }
                            // The target object is created at the start tag, so nested elements
                            // read later already have a parent to attach to.
                            switch (tagName)
                            {
                                case "Beleg":
                                    oBeleg.Id = Convert.ToString(sAttribs["Id"]);
                                    oBeleg.Datum = Convert.ToDateTime(sAttribs["Datum"]);
                                    oBeleg.Preistyp = Convert.ToString(sAttribs["Preistyp"]);
                                    oBeleg.Preisgruppe = Convert.ToString(sAttribs["Preisgruppe"]);
                                    break;
                                case "Adresse":
                                    oAdresse = oBeleg.AddAdresse(Convert.ToString(sAttribs["Typ"]));
                                    break;
                                case "Zahlung":
                                    oZahlung = oBeleg.AddZahlung(Convert.ToString(sAttribs["Typ"]));
                                    break;
                                case "Position":
                                    oPosition = oBeleg.AddPosition();
                                    break;
                                case "DatenFrei":
                                    oDaten = oBeleg.AddDaten("Frei");
                                    break;
                                case "PositionFrei":
                                    // Uses the field oPosition, so a PositionFrei that comes
                                    // before any Position would have no position to attach to.
                                    oDaten = oPosition.AddDaten("Frei");
                                    break;
                            }
                        }
                        //Hauptknotennamen ermitteln
                        if (xmlDaten.Depth == 1 && xmlDaten.NodeType != XmlNodeType.Attribute)
                        {
                            actName = xmlDaten.Name;
                            switch (actName)
                            {
                                case "Adresse":
                                case "Position":
                                case "Zahlung":
                                case "DatenFrei":
                                case "PositionFrei":
                                    // The nested call consumes the whole child element. Its
                                    // depth-1 fields are therefore never added to this call's
                                    // sNodedata.
                                    ReadXmlNode(xmlDaten.ReadSubtree());
                                    break;
                            }

                        }
                        break;
                    case XmlNodeType.Text:
                        //Nur in dem Depth hieste ich im XML Daten.
                        if (xmlDaten.Depth == 2)
                        {
                            // ReadContentAsString moves past the text, so the following Read skips
                            // the field's end tag, which is at depth 1 and unused anyway.
                            // SortedList.Add throws on a repeated key, so two fields with the same
                            // name abort the whole Beleg.
                            val = xmlDaten.ReadContentAsString();
                            //actName wird als Schlüssel verwendet
                            sNodedata.Add(actName, val);
                        }
                        break;
                    case XmlNodeType.EndElement:
                        // Example: for <Beleg Id="7"><Kunde>12</Kunde><Adresse
                        // Typ="R"><Name>X</Name></Adresse></Beleg>, Beleg.Inhalt becomes {Kunde:
                        // 12} and the "R" address gets {Name: X}. A self-closing element produces
                        // no EndElement node, so its Inhalt is never assigned.
                        if (xmlDaten.Depth == 0)
                        {
                            switch (tagName)
                            {
                                case "Beleg":
                                    oBeleg.Inhalt = sNodedata;
                                    break;
                                case "Adresse":
                                    oAdresse.Inhalt = sNodedata;
                                    break;
                                case "Zahlung":
                                    oZahlung.Inhalt = sNodedata;
                                    break;
                                case "Position":
                                    oPosition.Inhalt = sNodedata;
                                    break;
                                case "DatenFrei":
                                case "PositionFrei":
                                    oDaten.Inhalt = sNodedata;
                                    break;
                            }
                        }
                        break;
                    case XmlNodeType.Attribute:
                        break;
                }
            }
            //Beide Listen wieder zusammenführen
            sAllData.Add("Attribut", sAttribs);
            sAllData.Add("Daten", sNodedata);
            return sAllData;
        }

        /// <summary>
        /// speichert den Inhalt eines DatenObjektes in die Datei
        /// </summary>
        /// <param name="writer">dei XMLWriterDatei</param>
        /// <param name="varDaten">diesen Inhalt speichern</param>
        private void WriteXmlNode(XmlWriter writer, Daten.Daten varDaten)
        {
            // A node with an empty name is skipped together with all its children.
            if (Convert.ToString(varDaten.Name) == "")
            {
                return;
            }
            writer.WriteStartElement(varDaten.Name);
            foreach (string vKey in varDaten.Attribute.Keys)
            {
                writer.WriteAttributeString(vKey, varDaten.GetAttribut(vKey));
            }

            // A node writes either its value or its children, never both. The invariant format
            // writes 12.5 as "12.5" even under a German culture.
            if (varDaten.Wert != null)
            {
                writer.WriteString(Convert.ToString(varDaten.Wert, NumberFormatInfo.InvariantInfo));
            }
            else
            {
                foreach (Daten.Daten vDaten in varDaten.Elemente)
                {
                    WriteXmlNode(writer, vDaten);
                }
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// übergibt den Inhalt eines DatenObjektes an die Methode Write 
        /// für den Artikel
        /// </summary>
        /// <param name="varArtikel">diesen Inhalt speichern</param>
        public void Artikel(Daten.Daten varArtikel) 
        {
            write("artikel", varArtikel);
        }

        /// <summary>
        /// übergibt den Inhalt eines DatenObjektes an die Methode Write
        /// für den Kunde
        /// </summary>
        /// <param name="varKunde">diesen Inhalt speichern</param>
        public void Kunde(Daten.Daten varKunde)
        {
            write("kunde", varKunde);
        }

        /// <summary>
        /// baut ein Dokument zusammen schreibt den Inhalt int eine Datei
        /// </summary>
        /// <param name="typ">was für ein Export</param>
        /// <param name="daten">der zu exportierende Inhalt</param>
        private void write(String typ, Daten.Daten daten)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;

            FileStream fs = null;
            try
            {
                StreamWriter sw = null;
                // FileMode.Create overwrites an existing file at Pfad.
                fs = System.IO.File.Open(Pfad, System.IO.FileMode.Create);
                sw = new StreamWriter(fs);
                XmlWriter writer = XmlWriter.Create(sw, settings);
                writer.WriteStartElement("ElnoRex");
                writer.WriteAttributeString("Typ", typ);

                // Any typ other than artikel or kunde gets only the ElnoRex root around the data.
                switch (typ)
                {
                    case "artikel":
                        writer.WriteStartElement("Sortiment");
                        writer.WriteAttributeString("Nummer", Option.GetOption("AttributSortiment"));
                        break;
                    case "kunde":
                        writer.WriteStartElement("Kundengruppe");
                        writer.WriteAttributeString("Nummer", Option.GetOption("AttributKundengruppe"));
                        break;
                }
                WriteXmlNode(writer, daten);
                writer.Flush();
                // The ElnoRex and group elements are never closed explicitly. Closing the writer
                // writes their end tags.
                writer.Close();
                sw.Close();
                fs.Close();

                //Zipt Datei, wenn gewollt
                if (Kommandozeile.getArg("zip", "1").ToString()=="1")
                {
                    // The zip argument defaults to "1", so the file is compressed unless zip is
                    // set to something else.
                    gzip(Pfad);
                }
                //Verschlüsselt Datei wenn gewollt
                if (Option.GetOption("SyOPSKey") != "")
                {
                    // Encryption runs after compression, which matches the decrypt-then-gunzip
                    // order in Beleg.
                    encrypt(Pfad);
                }                
            }
            catch (UnauthorizedAccessException eX)
            {
                // Failures are only logged. The caller gets no signal and may be left with a
                // partial file.
                log.DebugFormat("write: A file access error occurred: {0}", eX.Message);
            }
            catch (Exception eX)
            {
                log.DebugFormat("wrtie: {0}", eX.Message);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// A logger named after the declaring class, shared by all instances.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
