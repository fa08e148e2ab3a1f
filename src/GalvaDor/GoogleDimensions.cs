/*
 * Reads dimension definitions from XML into a three-column string DataTable and answers lookups
 * keyed by APIName. The XML comes from the file at Path, or from an embedded resource when no
 * usable file is named. The constructor sets Path before loading because the stream choice depends
 * on it. Each lookup opens a fresh stream, parses the whole document again and disposes the stream
 * afterwards, so nothing parsed is kept between calls. InvalidMetrics combines a dimension ID, a
 * metric ID and a second embedded resource of invalid pairs.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace GalvaDor
{
    internal class GoogleDimensions
    {
        private DataTable _dimensions;
        private string _path;
        private MemoryStream _memorystream;
        private FileStream _filestream;
        private Stream _stream;

        public string Path { get { return _path; } set { _path = value; } }

        /// <summary>
        /// Each read builds a new stream over the resource bytes and overwrites the field, so the
        /// caller owns and must dispose what it gets.
        /// </summary>
        private MemoryStream Memorystream
        {
            get
            {
                _memorystream = new MemoryStream(Properties.Resources.Dimensions);
                return _memorystream;
            }
        }

        /// <summary>
        /// Each read opens the file at Path again, read-only, and throws if the file cannot be
        /// opened.
        /// </summary>
        private FileStream Filestream
        {
            get
            {
                _filestream = new FileStream(Path, FileMode.Open, FileAccess.Read);
                return _filestream;
            }
        }

        /// <summary>
        /// Uses the resource when Path is null, empty, the literal "&lt;Embedded Resource&gt;"
        /// marker, or a path with no existing file; only an existing file is opened from disk.
        /// </summary>
        private Stream DimensionStream
        {
            get
            {
                return (string.IsNullOrEmpty(_path) || _path == "<Embedded Resource>" || !File.Exists(_path)) ? Memorystream : (Stream)Filestream;
            }
        }

        public DataTable Dimensions { get { return _dimensions; } }

        public GoogleDimensions(string dimensionsPath)
        {
            Path = dimensionsPath;
            CreateDataTable();
            LoadXml();
        }

        private void CreateDataTable()
        {
            _dimensions = new DataTable("Dimensions");

            var idCol = new DataColumn("ID", Type.GetType("System.String"));
            _dimensions.Columns.Add(idCol);

            var nameCol = new DataColumn("Name", Type.GetType("System.String"));
            _dimensions.Columns.Add(nameCol);

            var apiNameCol = new DataColumn("APIName", Type.GetType("System.String"));
            _dimensions.Columns.Add(apiNameCol);
        }

        /// <summary>
        /// The table is never cleared here, so calling this again after construction adds every row
        /// a second time.
        /// </summary>
        public void LoadXml()
        {
            _stream = DimensionStream;
            try
            {
                // Only the root's direct children named Dimensions are read, one entry per
                // element.
                var dims =
                from d in XElement.Load(XmlReader.Create(_stream)).Elements("Dimensions")
                select d;

                foreach (var t in dims)
                {
                    var id = t.Element("ID");
                    // An entry missing any of ID, Name or APIName is skipped entirely rather than
                    // giving a partial row.
                    if (id != null)
                    {
                        var name = t.Element("Name");
                        if (name != null)
                        {
                            var apiName = t.Element("APIName");
                            if (apiName != null)
                                _dimensions.Rows.Add(Row(id.Value, name.Value, apiName.Value));
                        }
                    }
                }
            }
            finally
            {
                // The stream is disposed whether the load succeeds or an XML error is thrown.
                _stream.Dispose();
            }
        }

        /// <summary>
        /// The comparison is an exact, case-sensitive string match. Any exception while reading
        /// leaves the result false.
        /// </summary>
        public bool Exist(string apiName)
        {
            var exists = false;
            _stream = DimensionStream;
            try
            {
                var dims =
                    from d in XElement.Load(XmlReader.Create(_stream)).Elements("Dimensions")
                    select d;

                var ds =
                    from dApiName in dims.Select(d => d.Element("APIName"))
                    where (dApiName != null && dApiName.Value == apiName)
                    select dApiName;

                // The loop only forces the query to run, and one match is enough to set the
                // result.
                foreach (var s in ds) exists = true;
            }
            catch { }
            _stream.Dispose();
            return exists;
        }

        public string GetDescription(string apiName)
        {
            return GetElement(apiName, "Description");
        }

        public string GetDataType(string apiName)
        {
            return GetElement(apiName, "DataType");
        }

        public string GetLength(string apiName)
        {
            return GetElement(apiName, "Length");
        }

        public string GetPrecision(string apiName)
        {
            return GetElement(apiName, "Precision");
        }

        public string GetScale(string apiName)
        {
            return GetElement(apiName, "Scale");
        }

        public string GetId(string apiName)
        {
            return GetElement(apiName, "ID");
        }

        /// <summary>
        /// If several entries share the APIName, the last one that has the requested child wins.
        /// The result is null when nothing matches, the child is absent, or an error occurs. An
        /// error is also shown in a message box.
        /// </summary>
        public string GetElement(string apiName, string element)
        {
            string value = null;
            _stream = DimensionStream;
            try
            {
                var dims =
                from d in XElement.Load(XmlReader.Create(_stream)).Elements("Dimensions")
                select new { d, apiNameElement = d.Element("APIName") };

                var ds =
                    from d in dims
                    where (d.apiNameElement != null && d.apiNameElement.Value == apiName)
                    select d.d;

                foreach (var d in ds)
                {
                    var child = d.Element(element);
                    if (child != null)
                        value = child.Value;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            _stream.Dispose();
            return value;
        }

        /// <summary>
        /// The row is only built here, and LoadXml adds it to the table.
        /// </summary>
        private DataRow Row(string id, string name, string apiName)
        {
            var row = _dimensions.NewRow();
            row["ID"] = id;
            row["Name"] = name;
            row["APIName"] = apiName;
            return row;
        }

        public bool Check()
        {
            return true;
        }

        /// <summary>
        /// True when some UnvalidCombinations entry pairs the dimension's ID with the metric's ID.
        /// False when either name is null or empty, when no entry matches, or when any exception
        /// occurs.
        /// </summary>
        public bool InvalidMetrics(string dimensionsApiName, string metricsApiName)
        {
            var inv = false;
            try
            {
                if (!string.IsNullOrEmpty(dimensionsApiName) && !string.IsNullOrEmpty(metricsApiName))
                {
                    // Metrics are read with the same Path, so both lookups share one
                    // file-or-resource choice.
                    var metric = new GoogleMetrics(Path);
                    var dimensionsId = GetId(dimensionsApiName);
                    var metricsId = metric.GetId(metricsApiName);
                    // The invalid combinations always come from the embedded resource, whatever
                    // Path is.
                    var stream = new MemoryStream(Properties.Resources.UnvalidCombinations);

                    var ucids =
                        from d in XElement.Load(XmlReader.Create(stream)).Elements("UnvalidCombinations")
                            .Select(d => new { d, dimensionsIdElement = d.Element("DimensionsID") })
                            .Select(d => new { d, metricsIdElement = d.d.Element("MetricsID") })
                        where (d.d.dimensionsIdElement != null && ((d.metricsIdElement != null) && (d.metricsIdElement.Value == metricsId && d.d.dimensionsIdElement.Value == dimensionsId)))
                        select d.d.d.Elements("UCID");

                    // Each matching entry contributes one item, so any match sets the result to
                    // true.
                    var matches = ucids.ToArray();
                    foreach (var t in matches.Where(t => !string.IsNullOrEmpty(t.ToString())))
                    {
                        inv = true;
                    }
                }
            }
            catch { }

            return inv;
        }
    }
}
