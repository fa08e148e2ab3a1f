/*
 * Turns a feed of query results into a DataTable and rebuilds delimited strings. FilterCombine
 * joins two filters with ';', and parseProperty reshapes a list delimited by ';' and '|'.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Linq;    

namespace GalvaDor
{
    internal partial class GoogleAnalytics
    {
        
        //Parse dataFeed by entries and create the column and rows of a DataTable
        public static DataTable AsDataTable(Google.GData.Analytics.DataFeed dataFeed, Google.GData.Analytics.DataQuery Query)
        {
            // Columns follow the query: dimensions first, then metrics, all typed as strings. With
            // dimensions d1 and metrics m1,m2, the table has the columns d1, m1 and m2.
            string[] dims = String.IsNullOrEmpty(Query.Dimensions) ? new string[0] : Query.Dimensions.Split(',');
            string[] mets = Query.Metrics.Split(',');
            DataTable dt = new DataTable("GoogleAnalytics");

            for (int k = 0; k < dims.Length; k++)
            {
                DataColumn column = new DataColumn(dims[k], System.Type.GetType("System.String"));
                dt.Columns.Add(column);
            }

            for (int k = 0; k < mets.Length; k++)
            {
                DataColumn column = new DataColumn(mets[k], System.Type.GetType("System.String"));
                dt.Columns.Add(column);
            }

            foreach (Google.GData.Analytics.DataEntry de in dataFeed.Entries)
            {
                DataRow row = dt.NewRow();
                // j fills the cells by position, so each entry must list its values in the query's
                // order. A value beyond the last column throws.
                int j = 0;
                for (int k = 0; k < de.Dimensions.Count; k++)
                {
                    row[j] = de.Dimensions[k].Value;
                    j++;
                }
                for (int k = 0; k < de.Metrics.Count; k++)
                {
                    row[j] = de.Metrics[k].Value;
                    j++;
                }
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// Returns DimensionsFilter + ";" + MetricsFilter. An empty dimension filter yields only
        /// the metric filter, and an empty metric filter only the dimension filter. Both empty
        /// returns the dimension filter as given, so null stays null.
        /// </summary>
        public static string FilterCombine(string DimensionsFilter, string MetricsFilter)
        {
            string NewFilter = DimensionsFilter;
            if (!String.IsNullOrEmpty(NewFilter) && !String.IsNullOrEmpty(MetricsFilter))
                NewFilter = NewFilter + ";";
            if (!String.IsNullOrEmpty(MetricsFilter))
                NewFilter = NewFilter + MetricsFilter;
            return NewFilter;
        }

        public static string parseProperty(string Value)
        {
            string output = null;
            string[] Values = Value.Split(';');
            int entryCount = 0;
            // The last piece after splitting is skipped, so the input is expected to end with ';'.
            // For example, "x|a|b|c;y|d|e|f;" gives "abc;def", and a string without ';' gives
            // null.
            for (int j = 0; j < Values.Length-1; j++)
            {
                string[] values = Values[j].Split('|');
                if (entryCount > 0)
                    output = output + ";";

                // Field 0 of each piece is dropped, and a piece with fewer than four fields throws
                // IndexOutOfRangeException.
                output = output + values[1] + values[2] + values[3];
                entryCount++;
            }
            return output;
        }
    }
}
