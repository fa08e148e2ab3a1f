/*
 * Lets a user pick a shapefile and records on the component both the chosen path and an XML
 * description of the output columns. Initialize has to run before Edit because Edit reads and
 * writes the metadata that Initialize saves. Edit calls ShapeFileData, which lists fixed columns
 * for the shape record and then one column per field of the .dbf file beside the .shp.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using mirelin;

namespace GalvaDor
{
    /// <summary>
    /// Editor of both ShapeFileSource components: asks for the .shp file, then stores its path in
    /// ShapeFilePath and its columns in ShapeFileData, the DataSet XML that GenerateColumns reads.
    /// </summary>
    public class ShapeFileSourceUI : IDtsComponentUI
    {
        /// <summary>
        /// Set only by Initialize.
        /// </summary>
        private IDTSComponentMetaData100 _metaData;

        public void Initialize(IDTSComponentMetaData100 dtsComponentMetadata, IServiceProvider serviceProvider)
        {
            _metaData = dtsComponentMetadata;
        }

        public bool Edit(IWin32Window parentWindow, Variables variables, Connections connections)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "ESRI Shapefile";
                dialog.Filter = "ESRI Shapefile (*.shp)|*.shp";
                // A null path becomes an empty string, so the dialog opens with no file
                // preselected.
                dialog.FileName = Convert.ToString(_metaData.CustomPropertyCollection["ShapeFilePath"].Value);
                if (dialog.ShowDialog(parentWindow) != DialogResult.OK)
                    return false;
                _metaData.CustomPropertyCollection["ShapeFilePath"].Value = dialog.FileName;
                // The path is stored before this call, and this call opens the .dbf, so a missing
                // .dbf throws after the path has already changed.
                _metaData.CustomPropertyCollection["ShapeFileData"].Value = ShapeFileData(dialog.FileName);
                return true;
            }
        }

        /// <summary>
        /// One row per column: name, type, length, precision, scale, codepage. The record's own
        /// columns come first, then one text column per .dbf field.
        /// </summary>
        public static string ShapeFileData(string shapeFilePath)
        {
            DataTable columns = new DataTable("Column");
            foreach (string name in new[] { "Name", "DataType", "Length", "Precision", "Scale", "Codepage" })
                columns.Columns.Add(name, typeof(string));
            foreach (string name in new[] { "RecordNumber", "ContentLength", "ShapeType", "NumberOfParts", "NumberOfPoints" })
                columns.Rows.Add(name, "DT_I4", "0", "0", "0", "0");
            foreach (string name in new[] { "XMin", "XMax", "YMin", "YMax" })
                columns.Rows.Add(name, "DT_R8", "0", "0", "0", "0");
            // Together these give 10 fixed rows, so a .dbf with fields NAME and AREA yields 12
            // rows.
            columns.Rows.Add("Points", "DT_IMAGE", "0", "0", "0", "0");

            ShapeFileReadInfo info = new ShapeFileReadInfo();
            info.FileName = shapeFilePath;
            // This reads every .dbf record, but only the column names are used here.
            foreach (DataColumn field in info.AttributeColumns().Columns)
                columns.Rows.Add(field.ColumnName, "DT_WSTR", "254", "0", "0", "0");

            DataSet data = new DataSet("ShapeFileData");
            data.Tables.Add(columns);
            // The XML root element is ShapeFileData, with one Column element per row.
            return data.GetXml();
        }

        public void New(IWin32Window parentWindow)
        {
        }

        public void Delete(IWin32Window parentWindow)
        {
        }

        public void Help(IWin32Window parentWindow)
        {
        }
    }
}
