/*
 * Reads a catalogue of metrics from an XML file or an embedded resource and answers questions
 * about one metric by its API name. The constructor fills the Metrics table with the ID, Name and
 * APIName of every Metrics element. The other lookups reparse the catalogue from a fresh stream on
 * each call instead of using that table. When several entries share an API name, the Get methods
 * return the value from the last one. Every value is returned as element text, so callers must
 * parse lengths and numbers themselves.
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
                // A new MemoryStream is built on each read, so every lookup starts from the
                // beginning of the catalogue.
                return (string.IsNullOrEmpty(_path) || _path == "<Embedded Resource>" || !File.Exists(_path)) ? new MemoryStream(GalvaDor.Properties.Resources.Metrics) : new MemoryStream(File.ReadAllBytes(_path));
            }
        }

        public GoogleMetrics(string metricsPath)
        {
            // Path must be set before LoadXML runs. CreateDataTable must also run first, because
            // LoadXML adds rows to the table it creates.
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


            // Only direct children of the root named Metrics are read. Each one must have ID, Name
            // and APIName elements; otherwise Element returns null and .Value throws.
            var metrics = from m in XElement.Load(XmlReader.Create(s)).Elements("Metrics") select m;


            foreach (var metric in metrics)
            {
                // Row only builds the DataRow; the Rows.Add call here is what stores it in the
                // table.
                _Metrics.Rows.Add(Row(metric.Element("ID").Value.ToString(), metric.Element("Name").Value.ToString(), metric.Element("APIName").Value.ToString()));
            }

        }

        public bool Exist(string APIName)
        {
            Stream s = MetricStream;
            bool retVal = false;
            try
            {
                // Any exception while reading is swallowed, such as a malformed catalogue or an
                // entry without APIName, and the result stays false.
                var metrics = from m in XElement.Load(XmlReader.Create(s)).Elements("Metrics") select m;

                foreach (var metric in metrics)
                {
                    // The loop keeps going after a match, and the result is true if any entry
                    // matches.
                    if (metric.Element("APIName").Value.ToString() == APIName)
                    {
                        retVal = true;
                    }

                }
            }catch {         }
            
            return retVal;
            

        }

        public string GetDescription(string APIName)
        {
            
            Stream s = MetricStream;


            // There is no try here, unlike GetDataType and its siblings. A read failure or a
            // missing Description element is thrown to the caller, and with no match the result is
            // null.
            var metrics = from m in XElement.Load(XmlReader.Create(s)).Elements("Metrics")
                          where m.Element("APIName").Value == APIName
                          select m;

            string Description = null;
            foreach (var metric in metrics)
            {
                Description = metric.Element("Description").Value.ToString();
            }

            return Description;
        }

        public string GetDataType(string APIName)
        {
            Stream s = MetricStream;
            string DataType = null;
            try
            {
                // On no match or on any read failure the result is null. GetLength, GetPrecision
                // and GetScale work the same way for their own elements.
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

        public string GetLength(string APIName)
        {
            Stream s = MetricStream;
            string Length = null;
            try
            {
                var metrics = from m in XElement.Load(XmlReader.Create(s)).Elements("Metrics")
                              where m.Element("APIName").Value == APIName
                              select m;



                foreach (var metric in metrics)
                {
                    Length = metric.Element("Length").Value.ToString();
                }
            }
            catch { }
            return Length;
        }

        public string GetPrecision(string APIName)
        {
            Stream s = MetricStream;
            string Precision = null;
            try
            {
                var metrics = from m in XElement.Load(XmlReader.Create(s)).Elements("Metrics")
                              where m.Element("APIName").Value == APIName
                              select m;



                foreach (var metric in metrics)
                {
                    Precision = metric.Element("Precision").Value.ToString();
                }
            }
            catch { }
            return Precision;
        }

        public string GetScale(string APIName)
        {
            Stream s = MetricStream;
            string Scale = null;
            try
            {
                var metrics = from m in XElement.Load(XmlReader.Create(s)).Elements("Metrics")
                              where m.Element("APIName").Value == APIName
                              select m;
                foreach (var metric in metrics)
                {
                    Scale = metric.Element("Scale").Value.ToString();

                }
            }
            catch { }
            return Scale;
        }

        public string GetId(string APIName)
        {
            Stream s = MetricStream;

            // As in GetDescription, exceptions from reading reach the caller, and null means that
            // no entry has this API name.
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
            // Always reports true; it reads neither Path nor the catalogue.
            return true;
        }
    }



       
}
