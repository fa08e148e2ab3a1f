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
            // Column names come straight from the comma lists, so a repeated name makes
            // Columns.Add throw DuplicateNameException.
            string[] dims = String.IsNullOrEmpty(Query.Dimensions) ? new string[0] : Query.Dimensions.Split(',');
            string[] mets = Query.Metrics.Split(',');
            DataTable dt = new DataTable("GoogleAnalytics");

            for (int k = 0; k < dims.Length; k++)
            {
                // Every column is a string, whatever type the metric has; conversion is left to
                // the caller.
                DataColumn Column = new DataColumn(dims[k], System.Type.GetType("System.String"));
                dt.Columns.Add(Column);
            }

            for (int k = 0; k < mets.Length; k++)
            {
                DataColumn Column = new DataColumn(mets[k], System.Type.GetType("System.String"));
                dt.Columns.Add(Column);
            }

            foreach (Google.GData.Analytics.DataEntry de in dataFeed.Entries)
            {
                DataRow row = dt.NewRow();
                int j = 0;
                // Cells are filled by position, so each entry's dimensions and metrics must come
                // in the same order and number as the query's lists. An entry with more values
                // than the query names makes row[j] throw.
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
            string NewFilter = null;
            NewFilter = DimensionsFilter;
            if (!String.IsNullOrEmpty(NewFilter) && !String.IsNullOrEmpty(MetricsFilter))
                NewFilter = NewFilter + ";";
            if (!String.IsNullOrEmpty(MetricsFilter))
                NewFilter = NewFilter + MetricsFilter;
            return NewFilter;
        }

        /// <summary>
        /// Value is a ';'-separated list of '|'-separated entries; each entry must have at least
        /// four parts or values[3] throws IndexOutOfRangeException.
        /// </summary>
        public static string parseProperty(string Value)
        {
            string output = null;
            string[] Values = Value.Split(';');
            int z = 0;
            // The last ';'-split piece is always skipped, so input is expected to end with ';'.
            // For "a|b|c|d;e|f|g|h;" the output is "bcd;fgh", and an empty string gives null.
            for (int j = 0; j < Values.Length-1; j++)
            {
                string[] values = Values[j].Split('|');
                if (z > 0)
                    output = output + ";";

                // Part 0 of each entry is dropped and parts 1 to 3 are joined with no separator.
                output = output + values[1] + values[2] + values[3];
                z++;
            }
            return output;
        }
    }

    class GoogleMetrics
    {
        private DataTable _Metrics;
        public DataTable Metrics
        {
            get { return _Metrics; }
        }

        /// <summary>
        /// The catalogue is read once into Metrics here; the lookup methods below parse it again
        /// on every call.
        /// </summary>
        private string _path;

        public string Path { get { return _path; } set { _path = value; } }

        /// <summary>
        /// The file at Path, or the embedded catalogue when Path is empty, the "<Embedded
        /// Resource>" marker or a file that does not exist. The file is read whole, so no lookup
        /// keeps it open.
        /// </summary>
        private Stream MetricStream
        {
            get
            {
                return (string.IsNullOrEmpty(_path) || _path == "<Embedded Resource>" || !File.Exists(_path)) ? new MemoryStream(GalvaDor.Properties.Resources.Metrics) : new MemoryStream(File.ReadAllBytes(_path));
            }
        }

        public GoogleMetrics(string metricsPath)
        {
            Path = metricsPath;
            //Create DataTable 
            //Create Columns
            CreateDataTable();
            LoadXML();
        
        }

        private void CreateDataTable()
        {
            _Metrics = new DataTable("Metrics");

            DataColumn ID = new DataColumn("ID", System.Type.GetType("System.String"));
            _Metrics.Columns.Add(ID);

            DataColumn Name = new DataColumn("Name", System.Type.GetType("System.String"));
            _Metrics.Columns.Add(Name);

            DataColumn APIName = new DataColumn("APIName", System.Type.GetType("System.String"));
            _Metrics.Columns.Add(APIName);
        }

        public void LoadXML()
        {
            Stream s = MetricStream;


            // Elements("Metrics") only takes direct children named Metrics of the root, so each
            // metric must be a Metrics element one level down.
            var metrics = from m in XElement.Load(XmlReader.Create(s)).Elements("Metrics") select m;


            foreach (var metric in metrics)
            {
                // A Metrics element lacking ID, Name or APIName throws NullReferenceException and
                // stops the load.
                _Metrics.Rows.Add(Row(metric.Element("ID").Value.ToString(), metric.Element("Name").Value.ToString(), metric.Element("APIName").Value.ToString()));
            }

        }

        /// <summary>
        /// Any parse or missing-element error inside the loop is swallowed and reported as false.
        /// </summary>
        public bool Exist(string APIName)
        {
            Stream s = MetricStream;
            bool retVal = false;
            try
            {
                var metrics = from m in XElement.Load(XmlReader.Create(s)).Elements("Metrics") select m;

                foreach (var metric in metrics)
                {
                    if (metric.Element("APIName").Value.ToString() == APIName)
                    {
                        retVal = true;
                    }

                }
            }catch {         }
            
            return retVal;
            

        }

        /// <summary>
        /// With no try block, a malformed catalogue or a matching entry without Description throws.
        /// Returns null when no entry matches.
        /// </summary>
        public string GetDescription(string APIName)
        {
            
            Stream s = MetricStream;


            var metrics = from m in XElement.Load(XmlReader.Create(s)).Elements("Metrics")
                          where m.Element("APIName").Value == APIName
                          select m;

            string Description = null;
            // If several entries share an APIName, the last one wins. The same holds in the other
            // lookups.
            foreach (var metric in metrics)
            {
                Description = metric.Element("Description").Value.ToString();
            }

            return Description;
        }

        /// <summary>
        /// Returns the raw DataType text, or null when the name is unknown or the XML can't be
        /// read, since errors are swallowed.
        /// </summary>
        public string GetDataType(string APIName)
        {
            Stream s = MetricStream;
            string DataType = null;
            try
            {
                var metrics = from m in XElement.Load(XmlReader.Create(s)).Elements("Metrics")
                              where m.Element("APIName").Value == APIName
                              select m;



                foreach (var metric in metrics)
                {
                    DataType = metric.Element("DataType").Value.ToString();
                }
            }
            catch { }
            return DataType;
        }

        /// <summary>
        /// Length, precision and scale come back as strings; callers must parse them and handle
        /// null.
        /// </summary>
        public string GetLength(string APIName)
        {
            Stream s = MetricStream;
            string DataType = null;
            try
            {
                var metrics = from m in XElement.Load(XmlReader.Create(s)).Elements("Metrics")
                              where m.Element("APIName").Value == APIName
                              select m;



                foreach (var metric in metrics)
                {
                    DataType = metric.Element("Length").Value.ToString();
                }
            }
            catch { }
            return DataType;
        }

        public string GetPrecision(string APIName)
        {
            Stream s = MetricStream;
            string DataType = null;
            try
            {
                var metrics = from m in XElement.Load(XmlReader.Create(s)).Elements("Metrics")
                              where m.Element("APIName").Value == APIName
                              select m;



                foreach (var metric in metrics)
                {
                    DataType = metric.Element("Precision").Value.ToString();
                }
            }
            catch { }
            return DataType;
        }

        public string GetScale(string APIName)
        {
            Stream s = MetricStream;
            string DataType = null;
            try
            {
                var metrics = from m in XElement.Load(XmlReader.Create(s)).Elements("Metrics")
                              where m.Element("APIName").Value == APIName
                              select m;
                foreach (var metric in metrics)
                {
                    DataType = metric.Element("Scale").Value.ToString();

                }
            }
            catch { }
            return DataType;
        }

        /// <summary>
        /// Returns null when nothing matches. This is the only lookup that disposes its stream.
        /// </summary>
        public string GetId(string APIName)
        {
            Stream s = MetricStream;

            var metrics = from m in XElement.Load(XmlReader.Create(s)).Elements("Metrics")
                          where m.Element("APIName").Value == APIName
                          select m;


            string ID =null;
            foreach (var metric in metrics)
            {
                ID = metric.Element("ID").Value.ToString();
            }
            s.Dispose();
            return ID;
        }

        private DataRow Row(string ID, string Name, string APIName)
        {
            DataRow _Row = _Metrics.NewRow();
            _Row["ID"] = ID;
            _Row["Name"] = Name;
            _Row["APIName"] = APIName;
            return _Row;
        }

        public bool Check()
        {
            return true;
        }
    }



       
}
