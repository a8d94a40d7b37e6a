/*
 * Liest die Optionen aus der Einstellungsdatei, die -settings= nennt (sonst WelviTix.xml im Ordner
 * des Programms): Wurzelelement <WelviTix>, je Option ein Element, dessen Text der Wert ist.
 */
using System;
using System.IO;
using System.Xml;

namespace WelviTix
{
    public static class Option
    {
        private static XmlDocument xmlOptionen;
        private static string strGeladen = "";
        private static DateTime dtGeladen;

        /// <summary>
        /// Pfad der Einstellungsdatei
        /// </summary>
        public static string Datei
        {
            get
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Convert.ToString(Kommandozeile.getArg("settings", "WelviTix.xml")));
            }
        }

        public static string GetOption(string strName)
        {
            return GetOption(strName, "");
        }

        public static string GetOption(string strName, string strStandard)
        {
            string strDatei = Datei;
            // neu laden, wenn sich Datei oder Änderungszeit geändert haben
            if (strDatei != strGeladen || File.GetLastWriteTimeUtc(strDatei) != dtGeladen)
            {
                xmlOptionen = new XmlDocument();
                xmlOptionen.Load(strDatei);
                strGeladen = strDatei;
                dtGeladen = File.GetLastWriteTimeUtc(strDatei);
            }
            XmlNode xmlOption = xmlOptionen.DocumentElement.SelectSingleNode(strName);
            return xmlOption == null ? strStandard : xmlOption.InnerText;
        }
    }
}
