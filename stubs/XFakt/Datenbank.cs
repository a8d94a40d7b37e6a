/*
 * Stand-in für den Selectline COM-Server XFakt: die Datenbank. Jede Verbindung geht an die
 * SQLite-Datei aus der Umgebungsvariablen XFAKT_DB (sonst XFakt.db im Arbeitsordner); fehlende
 * Tabellen legt Schema.sql an.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using Mono.Data.Sqlite;

namespace XFakt
{
    internal static class Datenbank
    {
        private static readonly HashSet<string> angelegt = new HashSet<string>();
        internal static string LetzterFehler = "";

        internal static SqliteConnection Oeffnen()
        {
            string pfad = Path.GetFullPath(Environment.GetEnvironmentVariable("XFAKT_DB") ?? "XFakt.db");
            SqliteConnection con = new SqliteConnection("Data Source=" + pfad + ";Version=3");
            con.Open();
            if (!angelegt.Contains(pfad))
            {
                using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("XFakt.Schema.sql"))
                using (SqliteCommand cmd = new SqliteCommand(new StreamReader(s).ReadToEnd(), con))
                {
                    cmd.ExecuteNonQuery();
                }
                angelegt.Add(pfad);
            }
            return con;
        }

        /// <summary>Führt SQL mit Parametern @p0, @p1, ... aus und gibt alle Zeilen zurück.</summary>
        internal static List<Dictionary<string, object>> Abfrage(string sql, params object[] werte)
        {
            List<Dictionary<string, object>> zeilen = new List<Dictionary<string, object>>();
            using (SqliteConnection con = Oeffnen())
            using (SqliteCommand cmd = Befehl(con, sql, werte))
            using (IDataReader r = cmd.ExecuteReader())
            {
                while (r.Read())
                {
                    Dictionary<string, object> zeile = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < r.FieldCount; i++)
                    {
                        zeile[r.GetName(i)] = r.IsDBNull(i) ? null : r.GetValue(i);
                    }
                    zeilen.Add(zeile);
                }
            }
            return zeilen;
        }

        /// <summary>Die erste Zeile der Abfrage; ohne Zeile ein Fehler mit der Meldung.</summary>
        internal static Dictionary<string, object> ErsteZeile(string meldung, string sql, params object[] werte)
        {
            List<Dictionary<string, object>> zeilen = Abfrage(sql, werte);
            if (zeilen.Count == 0)
            {
                throw Fehler(meldung);
            }
            return zeilen[0];
        }

        internal static object Wert(string sql, params object[] werte)
        {
            using (SqliteConnection con = Oeffnen())
            using (SqliteCommand cmd = Befehl(con, sql, werte))
            {
                object wert = cmd.ExecuteScalar();
                return wert is DBNull ? null : wert;
            }
        }

        internal static void Ausfuehren(string sql, params object[] werte)
        {
            using (SqliteConnection con = Oeffnen())
            using (SqliteCommand cmd = Befehl(con, sql, werte))
            {
                cmd.ExecuteNonQuery();
            }
        }

        private static SqliteCommand Befehl(SqliteConnection con, string sql, object[] werte)
        {
            SqliteCommand cmd = new SqliteCommand(sql, con);
            for (int i = 0; i < werte.Length; i++)
            {
                object wert = werte[i] is DateTime ? ((DateTime)werte[i]).ToString("s") : werte[i];
                cmd.Parameters.AddWithValue("@p" + i, wert ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>Die Spalten einer Tabelle, ohne Rücksicht auf Groß- und Kleinschreibung.</summary>
        internal static HashSet<string> Spalten(string tabelle)
        {
            HashSet<string> spalten = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (Dictionary<string, object> zeile in Abfrage("pragma table_info(" + tabelle + ")"))
            {
                spalten.Add(Convert.ToString(zeile["name"]));
            }
            return spalten;
        }

        /// <summary>Schreibt eine Zeile: ein Update über die rowid, sonst ein Insert; gibt die rowid zurück.</summary>
        internal static long Schreiben(string tabelle, IDictionary<string, object> felder, long rowid)
        {
            if (Spalten(tabelle).Contains("BearbeitetAm"))
            {
                felder["BearbeitetAm"] = DateTime.Now;
            }
            List<string> namen = new List<string>(felder.Keys);
            List<object> werte = new List<object>(felder.Values);
            List<string> platz = new List<string>();
            for (int i = 0; i < namen.Count; i++)
            {
                platz.Add(rowid > 0 ? "\"" + namen[i] + "\"=@p" + i : "@p" + i);
            }
            if (rowid > 0)
            {
                werte.Add(rowid);
                Ausfuehren("update " + tabelle + " set " + string.Join(",", platz) + " where rowid=@p" + namen.Count, werte.ToArray());
                return rowid;
            }
            Ausfuehren("insert into " + tabelle + " (\"" + string.Join("\",\"", namen) + "\") values (" + string.Join(",", platz) + ")", werte.ToArray());
            return Convert.ToInt64(Wert("select max(rowid) from " + tabelle));
        }

        /// <summary>Prüft den Feldnamen gegen die Tabelle und gibt einen Fehler wie der Server.</summary>
        internal static void FeldPruefen(string tabelle, string feld)
        {
            if (!Spalten(tabelle).Contains(feld))
            {
                throw Fehler(string.Format("Feld {0} in Tabelle {1} nicht vorhanden", feld, tabelle));
            }
        }

        internal static Exception Fehler(string meldung)
        {
            LetzterFehler = meldung;
            return new System.Runtime.InteropServices.COMException(meldung);
        }
    }
}
