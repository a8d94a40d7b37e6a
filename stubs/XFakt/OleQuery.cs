/*
 * Stand-in für den Selectline COM-Server XFakt: eine SQL-Abfrage. OpenSql führt das SQL des
 * Projekts auf SQLite aus (T-SQL isnull( als ifnull() und hält die Zeilen; GetField findet den
 * Alias ohne Rücksicht auf Groß- und Kleinschreibung und gibt für SQL NULL null.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace XFakt
{
    public class OleQuery
    {
        private string strSql = "";
        private List<Dictionary<string, object>> zeilen;
        private int position;

        public void SetSqlText(string sql)
        {
            strSql = sql;
        }

        public void OpenSql()
        {
            zeilen = null;
            zeilen = Datenbank.Abfrage(Regex.Replace(strSql, @"\bisnull\(", "ifnull(", RegexOptions.IgnoreCase));
            position = 0;
        }

        public void CloseSql()
        {
            zeilen = null;
        }

        public int RecordCount()
        {
            return Zeilen().Count;
        }

        public void First()
        {
            Zeilen();
            position = 0;
        }

        public void Next()
        {
            Zeilen();
            position++;
        }

        public bool EoF()
        {
            return position >= Zeilen().Count;
        }

        public object GetField(string alias)
        {
            if (EoF() || !zeilen[position].ContainsKey(alias))
            {
                throw Datenbank.Fehler(string.Format("Feld {0} nicht vorhanden", alias));
            }
            return zeilen[position][alias];
        }

        private List<Dictionary<string, object>> Zeilen()
        {
            if (zeilen == null)
            {
                throw Datenbank.Fehler("Abfrage nicht geöffnet");
            }
            return zeilen;
        }
    }
}
