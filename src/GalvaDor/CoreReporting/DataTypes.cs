using System;
using System.Data;
using Google.Apis.Analytics.v3.Data;

namespace GalvaDor
{
    class DataTypes
    {
        /// <summary>
        /// Gets the system datatype for the input column's google datatype
        /// </summary>
        public static string GetSystemType(string googleDataType)
        {
          string dataType;

          // Matching ignores case; a null type name throws, and any unlisted type falls back to
          // string.
          switch (googleDataType.ToUpper())
          {
            case "STRING":
              dataType = typeof(String).ToString();
              break;
            case "INTEGER":
              dataType = typeof(Int32).ToString();
              break;
            case "PERCENT":
              dataType = typeof(double).ToString();
              break;
            case "FLOAT":
              dataType = typeof(float).ToString();
              break;
            case "TIME":
              dataType = typeof(double).ToString();
              break;
            default:
              dataType = typeof(string).ToString();
              break;
          }
          // Returns the full type name, e.g. "System.Int32", which Type.GetType resolves below
          // without an assembly name.
          return dataType;
        }

        /// <summary>
        /// Converts a Google Data object to a .NET DataTable
        /// </summary>
        public static DataTable GaDataToDataTable(GaData googleData)
        {
          // The API writes numbers with a decimal point whatever the local culture.
          var result = new DataTable("Data") { Locale = System.Globalization.CultureInfo.InvariantCulture };

          if (googleData != null)
          {
            foreach (GaData.ColumnHeadersData column in googleData.ColumnHeaders)
            {
              result.Columns.Add(new DataColumn(column.Name, System.Type.GetType(GetSystemType(column.DataType))));
            }

            // A report with no data carries no rows at all, which gives an empty table.
            foreach (System.Collections.Generic.IList<string> row in googleData.Rows ?? new System.Collections.Generic.List<System.Collections.Generic.IList<string>>())
            {
              DataRow dr = result.NewRow();
              for (int i = 0; i < row.Count; i++)
              {
                // Cells are matched to columns by position, so rows must follow the header order;
                // a row longer than the headers throws.
                dr[i] = row[i];
              }
              result.Rows.Add(dr);
            }
          }

          return result;
        }
    }
}
