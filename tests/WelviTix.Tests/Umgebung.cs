/*
 * Testumgebung: ein eigener Ordner mit der Stand-in-Datenbank (XFAKT_DB), eine Einstellungsdatei
 * aus dem Beispiel mit geänderten Optionen, die Kommandozeile und ein frischer Programmstart für
 * Selectline (die statischen Verbindungen zurückgesetzt).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using Mono.Data.Sqlite;
using WelviTix;
using WelviTix.Prozess;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelviTix.Tests
{
    public class Umgebung : IDisposable
    {
        public readonly string Ordner;
        public readonly string Einstellungen;
        private readonly string strAltesVerzeichnis;

        public Umgebung(params string[] arrArgumente)
        {
            Ordner = Path.Combine(Path.GetTempPath(), "welvitix-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Ordner);
            strAltesVerzeichnis = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Ordner;
            Environment.SetEnvironmentVariable("XFAKT_DB", Path.Combine(Ordner, "XFakt.db"));
            Einstellungen = Path.Combine(Ordner, "WelviTix.xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WelviTix.xml"), Einstellungen);
            Optionen("Ablage", Ordner);
            Argumente(arrArgumente);
            foreach (string strFeld in new string[] { "oXFakt", "sqlArtikel", "sqlKunden" })
            {
                typeof(Selectline).GetField(strFeld, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }
        }

        /// <summary>setzt die Kommandozeile des Programms; die Einstellungsdatei ist immer dabei</summary>
        public void Argumente(params string[] arrArgumente)
        {
            List<string> liste = new List<string> { "WelviTix.exe", "-settings=" + Einstellungen };
            liste.AddRange(arrArgumente);
            typeof(Kommandozeile).GetField("arrArgumente", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, liste.ToArray());
        }

        /// <summary>ändert Optionen der Einstellungsdatei: Name, Wert, Name, Wert, ...</summary>
        public void Optionen(params string[] arrPaare)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(Einstellungen);
            for (int i = 0; i < arrPaare.Length; i += 2)
            {
                XmlNode knoten = xml.DocumentElement.SelectSingleNode(arrPaare[i]) ?? xml.DocumentElement.AppendChild(xml.CreateElement(arrPaare[i]));
                knoten.InnerText = arrPaare[i + 1];
            }
            xml.Save(Einstellungen);
            // jede Änderung mit eigener Änderungszeit, damit Option die Datei neu liest
            File.SetLastWriteTimeUtc(Einstellungen, new DateTime(2000, 1, 1).AddSeconds(++intAenderung));
        }
        private static int intAenderung;

        /// <summary>führt SQL auf der Stand-in-Datenbank aus (die Tabellen legt der Stand-in an)</summary>
        public void Sql(string strSql)
        {
            string strSchema = new StreamReader(typeof(XFakt.AppClass).Assembly.GetManifestResourceStream("XFakt.Schema.sql")).ReadToEnd();
            using (SqliteConnection con = new SqliteConnection("Data Source=" + Environment.GetEnvironmentVariable("XFAKT_DB")))
            {
                con.Open();
                new SqliteCommand(strSchema + strSql, con).ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = strAltesVerzeichnis;
        }
    }
}
