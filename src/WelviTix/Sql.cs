/*
 * Collects the parts of a SQL select statement table by table and assembles them into one string.
 * The Add methods only store fields, expressions, join conditions, filters and sort terms. GetSql
 * builds the select, from, join, where and order parts in that order and then clears every
 * collection, so one object serves query after query. The from list is filled as a side effect of
 * GetSelect and pruned by GetFrom, so GetSelect must run first. GetSql guarantees this because
 * interpolation holes are evaluated left to right.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using log4net;
namespace WelviTix
{
    public class Sql
    {

        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Aliases longer than this are cut to this many characters.
        /// </summary>
        public const int cintMaxAliasLaenge = 128;

        /// <summary>
        /// Maps a table name to its list of field names. Because this is a SortedList, tables come
        /// out in key order, not in the order they were added.
        /// </summary>
        private SortedList arrSelect;
        /// <summary>
        /// Maps a table name to ready-made select expressions, which are added to the select list
        /// as given.
        /// </summary>
        private SortedList arrFunktion;
        /// <summary>
        /// Holds the tables for the from clause. No Add method writes it; only GetSelect does.
        /// </summary>
        private ArrayList arrFrom;
        /// <summary>
        /// Maps a table name to its join conditions, which GetJoin places together in one clause.
        /// </summary>
        private SortedList arrJoin;
        private ArrayList arrWhere;
        private ArrayList arrOrder;

        public Sql()
        {
            arrSelect = new SortedList();
            arrFunktion = new SortedList();
            arrFrom = new ArrayList();
            arrJoin = new SortedList();
            arrWhere = new ArrayList();
            arrOrder = new ArrayList();
        }

        /// <summary>
        /// Called by GetSql after the string is built. The public Get methods on their own reset
        /// nothing.
        /// </summary>
        private void Initialisiere()
        {
            arrSelect.Clear();
            arrFunktion.Clear();
            arrFrom.Clear();
            arrJoin.Clear();
            arrWhere.Clear();
            arrOrder.Clear();
        }

        public void AddSelect(string strTabelle, string[] arrFelder)
        {
            foreach (string str in arrFelder)
            {
                AddSelect(strTabelle, str);
            }
        }

        public void AddSelect(string strTabelle, IList<string> arrFelder)
        {
            foreach (string str in arrFelder)
            {
                AddSelect(strTabelle, str);
            }
        }

        /// <summary>
        /// Only the empty string is skipped. Fields are appended in call order, and duplicates are
        /// kept.
        /// </summary>
        public void AddSelect(string strTabelle, string strFeld)
        {
            if (strFeld == "")
            {
                return;
            }
            if (!arrSelect.ContainsKey(strTabelle))
            {
                arrSelect.Add(strTabelle, new ArrayList());
            }
            ArrayList arrFelder = (ArrayList)arrSelect[strTabelle];
            arrFelder.Add(strFeld);
        }

        /// <summary>
        /// Here strFeld is a whole expression and is neither quoted nor aliased. The table key only
        /// makes sure that table enters the from list.
        /// </summary>
        public void AddFunktion(string strTabelle, string strFeld)
        {
            if (strFeld == "")
            {
                return;
            }
            if (!arrFunktion.ContainsKey(strTabelle))
            {
                arrFunktion.Add(strTabelle, new ArrayList());
            }
            ArrayList arrFelder = (ArrayList)arrFunktion[strTabelle];
            arrFelder.Add(strFeld);
        }

        public void AddJoin(string strTabelle, string[] arrFelder)
        {
            foreach (string str in arrFelder)
            {
                AddJoin(strTabelle, str);
            }
        }

        /// <summary>
        /// Each call adds one more condition for the table. GetFrom later drops that table from the
        /// from list, and GetJoin emits it as a left join.
        /// </summary>
        public void AddJoin(string strTabelle, string strFeld)
        {
            if (strFeld == "")
            {
                return;
            }
            if (!arrJoin.ContainsKey(strTabelle))
            {
                arrJoin.Add(strTabelle, new ArrayList());
            }
            ArrayList arrFelder = (ArrayList)arrJoin[strTabelle];
            arrFelder.Add(strFeld);
        }

        public void AddWhere(string[] arrFelder)
        {
            foreach (string str in arrFelder)
            {
                AddWhere(str);
            }
        }

        /// <summary>
        /// Filters are kept in call order and combined with " and " in GetWhere.
        /// </summary>
        public void AddWhere(string strFeld)
        {
            if (strFeld == "")
            {
                return;
            }
            arrWhere.Add(strFeld);
        }

        public void AddOrder(string[] arrFelder)
        {
            foreach (string str in arrFelder)
            {
                AddOrder(str);
            }
        }

        public void AddOrder(string strFeld)
        {
            if (strFeld == "")
            {
                return;
            }
            arrOrder.Add(strFeld);
        }

        public string GetSql()
        {
            return GetSql("");
        }

        /// <summary>
        /// The parts are separated by single spaces even when empty, so a query with only select
        /// and from ends in three spaces. strDistinct goes right after select, for example
        /// "distinct".
        /// </summary>
        public string GetSql(string strDistinct)
        {
            string str = $"{GetSelect(strDistinct)} {GetFrom()} {GetJoin()} {GetWhere()} {GetOrder()}";
            log.DebugFormat("SQL: {0}", str);
            Initialisiere();
            return str;
        }

        /// <summary>
        /// Each field becomes table."field" as table_field; for example, table t and field id give
        /// t."id" as t_id. The alias is unquoted and cut at cintMaxAliasLaenge. Tables from both
        /// lists are added to arrFrom once each. If nothing was selected, the result is the empty
        /// string and strDistinct is not used.
        /// </summary>
        public string GetSelect(string strDistinct)
        {
            string str = "";
            ArrayList arr = new ArrayList();
            for (int i = 0; i < arrSelect.Count; i++)
            {
                string key = Convert.ToString(arrSelect.GetKey(i));
                foreach (string feld in (ArrayList)arrSelect[key])
                {
                    string strAlias = $"{key}_{feld}";
                    arr.Add($"{key}.\"{feld}\" as {strAlias.Substring(0, Math.Min(strAlias.Length, cintMaxAliasLaenge))}");
                }
                if (!arrFrom.Contains(key))
                {
                    arrFrom.Add(key);
                }
            }
            for (int j = 0; j < arrFunktion.Count; j++)
            {
                string key = Convert.ToString(arrFunktion.GetKey(j));
                foreach (string strFunktion in (ArrayList)arrFunktion[key])
                {
                    arr.Add(strFunktion);
                }
                if (!arrFrom.Contains(key))
                {
                    arrFrom.Add(key);
                }
            }
            if (arr.Count > 0)
            {
                str = "select " + strDistinct + " " + Funktionen.Implode(",", arr);
            }
            return str;
        }

        /// <summary>
        /// A table that also has join conditions is removed here, so it appears only in the left
        /// join part. For example, selecting from a and b with a join for b leaves only a here.
        /// This depends on arrFrom having been filled by GetSelect; called alone after a reset, it
        /// returns the empty string.
        /// </summary>
        public string GetFrom()
        {
            string str = "";
            for (int i = 0; i < arrJoin.Count; i++)
            {
                string item = Convert.ToString(arrJoin.GetKey(i));
                if (arrFrom.Contains(item))
                {
                    arrFrom.Remove(item);
                }
            }
            if (arrFrom.Count > 0)
            {
                str = "from " + Funktionen.Implode(",", arrFrom);
            }
            return str;
        }

        /// <summary>
        /// Builds one left join per table, in sorted key order, with that table's conditions passed
        /// to Funktionen.Implode with " and " inside the parentheses.
        /// </summary>
        public string GetJoin()
        {
            string str = "";
            ArrayList arr = new ArrayList();
            for (int i = 0; i < arrJoin.Count; i++)
            {
                string key = Convert.ToString(arrJoin.GetKey(i));
                arr.Add($"left join {key} on ({Funktionen.Implode(" and ", (ArrayList)arrJoin[key])})");
            }
            if (arr.Count > 0)
            {
                str = Funktionen.Implode(" ", arr);
            }
            return str;
        }

        /// <summary>
        /// Returns the empty string when no filter was added. Otherwise the filters are passed to
        /// Funktionen.Implode with " and " behind "where".
        /// </summary>
        public string GetWhere()
        {
            string str = "";
            if (arrWhere.Count > 0)
            {
                str = "where " + Funktionen.Implode(" and ", arrWhere);
            }
            return str;
        }

        /// <summary>
        /// Sort terms keep their call order and are passed to Funktionen.Implode with a comma
        /// separator.
        /// </summary>
        public string GetOrder()
        {
            string str = "";
            if (arrOrder.Count > 0)
            {
                str = "order by " + Funktionen.Implode(",", arrOrder);
            }
            return str;
        }
    }
}
