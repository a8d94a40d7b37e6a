/*
 * Allgemeine Hilfsfunktionen: Listen verbinden, Parametersätze lesen, Hex-Schlüssel wandeln,
 * Datenströme lesen, den Mauszeiger wechseln, Typbibliotheken finden und Verknüpfungen anlegen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using IWshRuntimeLibrary;
using log4net;

namespace WelviTix
{
    public static class Funktionen
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        [DllImport("oleaut32.dll", CharSet = CharSet.Unicode)]
        private static extern int QueryPathOfRegTypeLib(ref Guid guid, ushort wVerMajor, ushort wVerMinor, int lcid, [MarshalAs(UnmanagedType.BStr)] out string lpbstrPathName);

        /// <summary>
        /// verbindet die Elemente einer Liste mit dem Trennzeichen
        /// </summary>
        public static string Implode(string strTrenner, IList arrListe)
        {
            return Implode(strTrenner, arrListe, "");
        }

        /// <summary>
        /// verbindet die Elemente einer Liste mit dem Trennzeichen, jedes in strQuote eingeschlossen
        /// </summary>
        public static string Implode(string strTrenner, IList arrListe, string strQuote)
        {
            StringBuilder str = new StringBuilder();
            foreach (object obj in arrListe)
            {
                if (str.Length > 0)
                {
                    str.Append(strTrenner);
                }
                str.Append(strQuote).Append(Convert.ToString(obj)).Append(strQuote);
            }
            return str.ToString();
        }

        public static ArrayList SortedList2ArrayList(IList arrListe)
        {
            return new ArrayList(arrListe);
        }

        /// <summary>
        /// liest Einträge "Feld" oder "Feld=Name", getrennt durch ; oder Zeilenumbrüche;
        /// Schlüssel ist das Feld, Wert der Name für die Ausgabe (ohne Angabe das Feld)
        /// </summary>
        public static SortedList<string, string> ParametersatzVerarbeiten(string strParameter)
        {
            SortedList<string, string> arrParameter = new SortedList<string, string>();
            foreach (string strEintrag in Regex.Split(strParameter, "[;\r\n]+"))
            {
                string[] arrTeile = strEintrag.Split(new char[] { '=' }, 2);
                string strFeld = arrTeile[0].Trim();
                if (strFeld != "")
                {
                    arrParameter[strFeld] = arrTeile.Length == 2 && arrTeile[1].Trim() != "" ? arrTeile[1].Trim() : strFeld;
                }
            }
            return arrParameter;
        }

        public static byte[] HexStringToBytes(string strHex)
        {
            byte[] arrBytes = new byte[strHex.Length / 2];
            for (int i = 0; i < arrBytes.Length; i++)
            {
                arrBytes[i] = Convert.ToByte(strHex.Substring(i * 2, 2), 16);
            }
            return arrBytes;
        }

        /// <summary>
        /// liest einen Datenstrom bis zum Ende
        /// </summary>
        public static byte[] ReadFullStream(Stream stream, int initialLength)
        {
            MemoryStream ms = new MemoryStream(initialLength > 0 ? initialLength : 32768);
            stream.CopyTo(ms);
            return ms.ToArray();
        }

        public static void CursorWechseln(Cursor cursor)
        {
            Cursor.Current = cursor;
        }

        public static string NullIfEmpty(string str)
        {
            return string.IsNullOrEmpty(str) ? null : str;
        }

        /// <summary>
        /// Pfad einer registrierten Typbibliothek (nur unter Windows)
        /// </summary>
        public static string GetTypeLibPath(string strGuid, ushort major, ushort minor, int lcid)
        {
            Guid guid = new Guid(strGuid);
            string strPfad;
            if (QueryPathOfRegTypeLib(ref guid, major, minor, lcid, out strPfad) != 0)
            {
                return "";
            }
            return strPfad;
        }

        /// <summary>
        /// legt eine Verknüpfung zu diesem Programm mit den Argumenten (-name bzw. -name=wert) an
        /// </summary>
        /// <returns>die geschriebene Datei, "" bei einem Fehler</returns>
        public static string createDesktopShortcut(string strDatei, SortedList<string, string> arrArgumente)
        {
            List<string> arrTeile = new List<string>();
            foreach (KeyValuePair<string, string> pair in arrArgumente)
            {
                string strWert = pair.Value.Contains(" ") ? "\"" + pair.Value + "\"" : pair.Value;
                arrTeile.Add(pair.Value == "" ? "-" + pair.Key : "-" + pair.Key + "=" + strWert);
            }
            try
            {
                WshShell shell = new WshShell();
                IWshShortcut link = (IWshShortcut)shell.CreateShortcut(strDatei);
                link.TargetPath = Application.ExecutablePath;
                link.Arguments = string.Join(" ", arrTeile);
                link.WorkingDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                link.Save();
                return strDatei;
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Verknüpfung kann nicht erstellt werden: {0}", ex.Message);
                return "";
            }
        }
    }
}
