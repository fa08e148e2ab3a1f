/*
 * Makes an SSIS data flow source that reads an ESRI shapefile and sends one row per shape record
 * down its single output. The column list is XML text kept in the ShapeFileData property.
 * GenerateColumns parses it into _Columns, and ReinitializeMetaData builds the output and external
 * metadata columns from that list. Validate checks the properties and the file, then compares the
 * output columns against a freshly generated list. At run time PreExecute must run first, because
 * it maps each output column name to its buffer index in m_columnInfo. PrimeOutput then walks the
 * records and fills fixed fields, a geometry blob from geo and PointsToGeoString, and attribute
 * values, each by column name.
 */
using System;
using System.Collections;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Data;
using System.Data.SqlTypes;
using System.Windows.Forms;
using System.Windows;

using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

using Microsoft.SqlServer.Types;

using ShapeFileSource;
using mirelin;
using GalvaDor;


namespace ShapeFileSource
{
    /// <summary>
    /// This source reads and parses ESRI shape files. The source file
    /// must be issued as source for the component.
    /// </summary>
    [DtsPipelineComponent(
        DisplayName = "ShapeFileSource",
        Description = "Import ESRI ShapeFiles",
        NoEditor = false,
        CurrentVersion = 1,
        ComponentType = ComponentType.SourceAdapter,
        UITypeName = "ShapeFileSource.ShapeFileSourceUI, mirelin.Dts.Pipeline.ShapeFileSource, Version=1.0.0.0, Culture=neutral, PublicKeyToken=9b0a5b72a437255d",
        IconResource = "ShapeFileSource.ShapeFileSource.ico"
        )]

    public class ShapeFileSource : PipelineComponent
    {
        /// <summary>
        /// Links an output column name to its position in the run-time buffer. PreExecute fills one
        /// per output column, and PrimeOutput looks them up by ColumnName for every column of every
        /// record.
        /// </summary>
        private struct ColumnInfo
        {
            /// <summary>
            /// Index of the column in the pipeline buffer.
            /// </summary>
            public int BufferColumnIndex;

            /// <summary>
            /// Name of the column.
            /// </summary>
            public string ColumnName;

        }

        // *******************************************
        #region CustomProperties

        /// <summary>
        /// Path to the file used as source for the component.
        /// </summary>
        IDTSCustomProperty100 IDTS_ShapeFilePath;

        /// <summary>
        /// Holds the XML column list that GenerateColumns reads with DataSet.ReadXml. Each row
        /// supplies name, type name, length, precision, scale and code page in positions 0 to 5.
        /// Because it is CPET_NONE, an expression cannot set it.
        /// </summary>
        IDTSCustomProperty100 IDTS_ShapeFileData;

        IDTSCustomProperty100 IDTS_IgnoreError;

        /// <summary>
        /// The column list GenerateColumns rebuilds from ShapeFileData. It is shared by
        /// ReinitializeMetaData, AreOutputColumnsValid and PrimeOutput, so each of them sees
        /// whatever the last GenerateColumns call left here.
        /// </summary>
        private ColumnCollection _Columns = new ColumnCollection();
        /// <summary>
        /// Spatial reference ID applied to every geometry built by geo; it is never changed.
        /// </summary>
        private int _SRID = 4326;
        #endregion

        // *******************************************
        /// <summary>
        /// Initializes component properties, called when the component is first added
        /// to the data flow task.
        /// </summary>
        public override void ProvideComponentProperties()
        {

            // Calls the base first and then removes everything, so adding the component again
            // always ends with exactly one output and the three properties created below.
            base.ProvideComponentProperties();

            // Reset the component.
            base.RemoveAllInputsOutputsAndCustomProperties();

            ComponentMetaData.Name = "ShapeFileSource";

            // Add output.
            ComponentMetaData.OutputCollection.New();

            // Set the version.
            SetComponentVersion();

            // FileNameEditor gives the property a file picker in the designer. CPET_NOTIFY lets an
            // expression set the path, which Validate and PrimeOutput then read as text.
            IDTS_ShapeFilePath = ComponentMetaData.CustomPropertyCollection.New();
            IDTS_ShapeFilePath.Name = "ShapeFilePath";
            IDTS_ShapeFilePath.Description = "Full path to the ESRI Shapefile used as input.";
            IDTS_ShapeFilePath.UITypeEditor = "System.Windows.Forms.Design.FileNameEditor, System.Design, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
            IDTS_ShapeFilePath.ExpressionType = DTSCustomPropertyExpressionType.CPET_NOTIFY;


            IDTS_ShapeFileData = ComponentMetaData.CustomPropertyCollection.New();
            IDTS_ShapeFileData.Name = "ShapeFileData";
            IDTS_ShapeFileData.Description = "ShapeFile Columns";
            IDTS_ShapeFileData.ExpressionType = DTSCustomPropertyExpressionType.CPET_NONE;


            // Created the same way as ShapeFilePath, so it can also be set by expression. The
            // component stores its value under the name IgnoreConversionError.
            IDTS_IgnoreError = ComponentMetaData.CustomPropertyCollection.New();
            IDTS_IgnoreError.Name = "IgnoreConversionError";
            IDTS_IgnoreError.Description = "Ignores conversion errors on importing data";
            IDTS_IgnoreError.ExpressionType = DTSCustomPropertyExpressionType.CPET_NOTIFY;

            //output description
            ComponentMetaData.OutputCollection[0].Name = "ShapeFileSource adapter output";
            // With external metadata in use and ValidateExternalMetadata on, Validate takes the
            // branch that regenerates columns from ShapeFileData and rebuilds the output when they
            // differ.
            ComponentMetaData.OutputCollection[0].ExternalMetadataColumnCollection.IsUsed = true ;
            ComponentMetaData.ValidateExternalMetadata = true;


        }


        /// <summary>
        /// Clears both column collections, then creates one output column and one linked external
        /// column for each entry of _Columns, in list order. An entry with an empty name throws
        /// after its output column has already been added, which leaves the rebuild half done.
        /// </summary>
        public override void ReinitializeMetaData()
        {
            IDTSOutput100 Output = ComponentMetaData.OutputCollection[0];

            Output.OutputColumnCollection.RemoveAll();
            Output.ExternalMetadataColumnCollection.RemoveAll();

            GenerateColumns();
            // Runs over whatever GenerateColumns produced. If the XML could not be read,
            // GenerateColumns has only fired an error, and this loop may see an empty or partial
            // list.
            foreach (Column Col in _Columns)
            {
                IDTSOutputColumn100 outputColumn = Output.OutputColumnCollection.New();
                if (string.IsNullOrEmpty(Col.Name))
                {
                    throw new PipelineComponentHResultException(-1071615978);
                }
                outputColumn.Name = Col.Name;
                outputColumn.SetDataTypeProperties(Col.DataType, Col.Length, Col.Precision, Col.Scale, Col.Codepage);
                // The test upper-cases the name, so "points" and "Points" both get the GEOMETRY
                // description. The switch in PrimeOutput only matches the exact name "Points".
                if (Col.Name.ToUpper() != "POINTS")
                {
                    outputColumn.Description = Col.Description;
                }
                else
                {
                    outputColumn.Description = "GEOMETRY";
                }
                CreateExternalMetaDataColumn(Output.ExternalMetadataColumnCollection, outputColumn);

            }

            // A source output has no input to follow. SynchronousInputID 0 makes it asynchronous,
            // so PrimeOutput adds its own rows, and it belongs to no exclusion group.
            Output.ExclusionGroup = 0;
            Output.SynchronousInputID = 0;

            base.ReinitializeMetaData();
        }

        /// <summary>
        /// Validates the current state of the component by checking the state of properties
        /// and the connection, which were set at design time.
        /// </summary>
        /// <returns>Status of components from validation.</returns>
        public override DTSValidationStatus Validate()
        {
            // Runs its checks in a fixed order: no input, then ShapeFileData present, then path
            // present, then the file exists, then column metadata. The first failure returns, so
            // later checks are skipped.
            IDTSOutput100 Output = ComponentMetaData.OutputCollection[0];
            bool pbCancel;

            //Has input
            if (ComponentMetaData.InputCollection.Count != 0)
            {
                ComponentMetaData.FireError(0, ComponentMetaData.Name, "Has an input when no input should exist.", "", 0, out pbCancel);
                return DTSValidationStatus.VS_ISCORRUPT;
            }
            //Data is valid
            try
            {
                // When Value is null, ToString throws and the catch below reports the same error.
                // An empty string passes this check.
                if (ComponentMetaData.CustomPropertyCollection["ShapeFileData"].Value.ToString() == null)
                {
                    ComponentMetaData.FireError(0, ComponentMetaData.Name, "No ShapeFile Data specified.", "", 0, out pbCancel);
                    return DTSValidationStatus.VS_NEEDSNEWMETADATA;
                }
            }
            catch
            {
                ComponentMetaData.FireError(0, ComponentMetaData.Name, "No ShapeFile Data specified.", "", 0, out pbCancel);
                return DTSValidationStatus.VS_NEEDSNEWMETADATA;
            }

            //File name is supplied
            try
            {
                // Same pattern as the ShapeFileData check: a null path reaches the catch. An empty
                // path passes here and is then rejected by File.Exists below.
                if (ComponentMetaData.CustomPropertyCollection["ShapeFilePath"].Value.ToString() == null)
                {
                    ComponentMetaData.FireError(0, ComponentMetaData.Name, "No ShapeFile specified.", "", 0, out pbCancel);
                    return DTSValidationStatus.VS_NEEDSNEWMETADATA;
                }
            }
            catch
            {
                ComponentMetaData.FireError(0, ComponentMetaData.Name, "No ShapeFile specified.", "", 0, out pbCancel);
                return DTSValidationStatus.VS_NEEDSNEWMETADATA;
            }

            //File path exists
            try
            {
                if (!File.Exists(ComponentMetaData.CustomPropertyCollection["ShapeFilePath"].Value.ToString()))
                {
                    ComponentMetaData.FireError(0, ComponentMetaData.Name, "ShapeFile not exist.", "", 0, out pbCancel);
                    return DTSValidationStatus.VS_NEEDSNEWMETADATA;
                }
            }
            catch
            {
                ComponentMetaData.FireError(0, ComponentMetaData.Name, "ShapeFile not exist.", "", 0, out pbCancel);
                return DTSValidationStatus.VS_NEEDSNEWMETADATA;
            }


            // In this branch a mismatch with a new column list rebuilds the output right away
            // inside Validate. Only then is the external metadata compared, and a mismatch there
            // is reported as broken.
            if (ComponentMetaData.ValidateExternalMetadata)
            {
                if (!AreOutputColumnsValid())
                {
                    //Reinitialize if not valid
                    ReinitializeMetaData();
                }

                // Make sure that external metadata matches the output columns.
                if (!ComponentValidation.DoesExternalMetaDataMatchOutputMetaData(Output))
                {
                    ComponentMetaData.FireWarning(0, ComponentMetaData.Name, "The ExternalMetaDataColumns do not match the output columns.", "", 0);
                    return DTSValidationStatus.VS_ISBROKEN;
                }
            }
            else
            {
                // Okay to validate against external metadata
                if (!ComponentValidation.DoesOutputColumnMetaDataMatchExternalColumnMetaData(ComponentMetaData.OutputCollection[0]))
                {
                    ComponentMetaData.FireWarning(0, ComponentMetaData.Name, "Output columns do not match external metadata.", "", 0);
                    return DTSValidationStatus.VS_ISBROKEN;
                }
            }
            // Returns whatever the base validation decides once every check above has passed.
            return base.Validate();
        }


        /// <summary>
        /// This and the six overrides after it reject every layout edit with the same HResult. The
        /// component keeps no inputs, one output, and only the columns that ShapeFileData defines.
        /// </summary>
        public override IDTSInput100 InsertInput(DTSInsertPlacement insertPlacement, int inputID)
        {
            throw new PipelineComponentHResultException("You cannot insert an input", -2147418091);
        }
        public override IDTSOutput100 InsertOutput(DTSInsertPlacement insertPlacement, int outputID)
        {
            throw new PipelineComponentHResultException("You cannot insert an output", -2147418091);
        }
        public override void DeleteInput(int inputID)
        {
            throw new PipelineComponentHResultException("You cannot delete an input", -2147418091);
        }
        public override void DeleteOutput(int outputID)
        {
            throw new PipelineComponentHResultException("You cannot delete an ouput", -2147418091);
        }
        public override void DeleteExternalMetadataColumn(int iID, int iExternalMetadataColumnID)
        {
            throw new PipelineComponentHResultException("You cannot delete external metadata column", -2147418091);
        }
        public override IDTSOutputColumn100 InsertOutputColumnAt(int outputID, int outputColumnIndex, string name, string description)
        {
            throw new PipelineComponentHResultException("You cannot add output column", -2147418091);
        }
        public override IDTSExternalMetadataColumn100 InsertExternalMetadataColumnAt(int iID, int iExternalMetadataColumnIndex, string strName, string strDescription)
        {

            throw new PipelineComponentHResultException("You cannot add external metadata column", -2147418091);
        }


        /// <summary>
        /// m_columnInfo is filled in PreExecute and read for each cell in PrimeOutput. info is
        /// created fresh on each PrimeOutput call.
        /// </summary>
        System.Collections.ArrayList m_columnInfo;
        mirelin.ShapeFileReadInfo info;

        /// <summary>
        /// Maps each output column's lineage ID to its index in the output buffer. This mapping
        /// only exists at run time, so it has to be built here before PrimeOutput writes any cell.
        /// </summary>
        public override void PreExecute()
        {
            m_columnInfo = new System.Collections.ArrayList();
            IDTSOutput100 output = ComponentMetaData.OutputCollection[0];

            // Get information about the columns in the buffer.
            foreach (IDTSOutputColumn100 column in output.OutputColumnCollection)
            {

                ColumnInfo columnInfo = new ColumnInfo();
                columnInfo.BufferColumnIndex = BufferManager.FindColumnByLineageID(output.Buffer, column.LineageID);
                columnInfo.ColumnName = column.Name;
                m_columnInfo.Add(columnInfo);

            }
        }

        /// <summary>
        /// Writes one buffer row per shapefile record. Each column of _Columns is written at the
        /// buffer index that PreExecute found for the output column of the same name.
        /// </summary>
        public override void PrimeOutput(int outputs, int[] outputIDs, PipelineBuffer[] buffers)
        {
            // The only output's buffer. Later lines write through buffers[0], which is the same
            // object.
            PipelineBuffer buffer = buffers[0];
            // Create variables for FireInformation.
            bool fireAgain = true;

            // Any exception from reading or writing stops the record loop and is reported as an
            // error. Rows already added stay in the buffer, and SetEndOfRowset below still runs.
            try
            {
                string file = ComponentMetaData.CustomPropertyCollection["ShapeFilePath"].Value.ToString();
                info = new mirelin.ShapeFileReadInfo();
                info.FileName = file;

                ComponentMetaData.FireInformation(0, "ShapeFileSource", "ShapeFile: " + info.FileName, string.Empty, 0, ref fireAgain);
                ComponentMetaData.FireInformation(0, "ShapeFileSource", "dbaseFile: " + info.dbaseFile, string.Empty, 0, ref fireAgain);

                // The attribute table is only used here, to report how many attribute columns the
                // dBase part holds.
                DataTable dbTable = info.AttributeColumns();
                ComponentMetaData.FireInformation(0, "ShapeFileSource", "AttributeColumns: " + dbTable.Columns.Count.ToString(), string.Empty, 0, ref fireAgain);

                info.ShapeFile = new ShapeFile();
                // The stream is opened only to read the header for the messages below and is
                // closed right away. The full read at the Read call opens the file again by name.
                info.Stream = new FileStream(info.FileName, FileMode.Open, FileAccess.Read);
                info.ShapeFile.ReadShapeFileHeader(info.Stream);
                info.Stream.Close();
                ComponentMetaData.FireInformation(0, "ShapeFileSource", "FileCode: " + info.ShapeFile.FileHeader.FileCode, string.Empty, 0, ref fireAgain);
                ComponentMetaData.FireInformation(0, "ShapeFileSource", "FileLength: " + info.ShapeFile.FileHeader.FileLength, string.Empty, 0, ref fireAgain);
                ComponentMetaData.FireInformation(0, "ShapeFileSource", "ShapeType: " + info.ShapeFile.FileHeader.ShapeType, string.Empty, 0, ref fireAgain);
                ComponentMetaData.FireInformation(0, "ShapeFileSource", "Version: " + info.ShapeFile.FileHeader.Version, string.Empty, 0, ref fireAgain);
                ComponentMetaData.FireInformation(0, "ShapeFileSource", "XMax: " + info.ShapeFile.FileHeader.XMax, string.Empty, 0, ref fireAgain);
                ComponentMetaData.FireInformation(0, "ShapeFileSource", "XMin: " + info.ShapeFile.FileHeader.XMin, string.Empty, 0, ref fireAgain);
                ComponentMetaData.FireInformation(0, "ShapeFileSource", "YMax: " + info.ShapeFile.FileHeader.YMax, string.Empty, 0, ref fireAgain);
                ComponentMetaData.FireInformation(0, "ShapeFileSource", "YMin: " + info.ShapeFile.FileHeader.YMin, string.Empty, 0, ref fireAgain);
                ComponentMetaData.FireInformation(0, "ShapeFileSource", "SRID: " + this._SRID.ToString(), string.Empty, 0, ref fireAgain);
                info.ShapeFile.Read(info.FileName);

                // Adds one buffer row per record, then fills it column by column in the order of
                // _Columns, not the order of the buffer.
                foreach (ShapeFileRecord record in info.ShapeFile.Records)
                {

                    {
                        buffer.AddRow();


                        foreach (Column column in _Columns)
                        {
                            // First throws InvalidOperationException when no output column has
                            // this name. The outer catch turns that into an error and ends the
                            // rowset. The lookup is a linear search repeated for every cell.
                            int j = m_columnInfo.Cast<ColumnInfo>().First(c => c.ColumnName == column.Name).BufferColumnIndex;
                            // Names are matched exactly and case-sensitively. Any name not listed
                            // here, such as "xmax", falls through to the attribute lookup in
                            // default.
                            switch (column.Name)
                            {

                                case "ContentLength":
                                    {
                                        buffer.SetInt32(j, record.ContentLength);
                                        break;
                                    }
                                case "NumberOfParts":
                                    {
                                        buffers[0].SetInt32(j, record.NumberOfParts);
                                        break;
                                    }
                                case "NumberOfPoints":
                                    {
                                        buffers[0].SetInt32(j, record.NumberOfPoints);
                                        break;
                                    }
                                case "Points":
                                    {
                                        // A geometry failure only raises a warning with the
                                        // exception text. The row is still kept, and this cell is
                                        // simply not written.
                                        try
                                        {
                                            // Writes the geometry as well-known binary, built from
                                            // the WKT that PointsToGeoString produced and geo
                                            // parsed. When geo returns null for an unhandled shape
                                            // type, the call here throws and lands in the catch.
                                            buffers[0].AddBlobData(j, this.geo(record).STAsBinary().Buffer);

                                        }
                                        catch (Exception ex)
                                        {
                                            ComponentMetaData.FireWarning(0, "ShapeFileSource", ex.ToString(), "", 0);
                                        }
                                        break;
                                    }
                                case "RecordNumber":
                                    {
                                        buffers[0].SetInt32(j, record.RecordNumber);
                                        break;
                                    }
                                case "ShapeType":
                                    {
                                        buffers[0].SetInt32(j, record.ShapeType);
                                        break;
                                    }
                                case "XMax":
                                    {
                                        buffers[0].SetDouble(j, record.XMax);
                                        break;
                                    }
                                case "XMin":
                                    {
                                        buffers[0].SetDouble(j, record.XMin);
                                        break;
                                    }
                                case "YMax":
                                    {
                                        buffers[0].SetDouble(j, record.YMax);
                                        break;
                                    }
                                case "YMin":
                                    {
                                        buffers[0].SetDouble(j, record.YMin);
                                        break;
                                    }


                                // Every other column name is taken as an attribute field and its
                                // text is converted to the data type configured for it.
                                default:
                                    {
                                        // Reads the attribute with the column name as key. A
                                        // missing key or a failed conversion throws to the outer
                                        // catch, which stops the remaining records.
                                        buffers[0][j] = record.Attributes[column.Name];
                                        break;
                                    }
                            }
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                // cancel is filled by FireError but never read, so the method goes on to close the
                // rowset.
                bool cancel = false ;
                ComponentMetaData.FireError(0, "ShapeFileSource", "ERROR: " + ex.ToString(), "", 0, out cancel);
            }

            // Runs on success and after the catch alike. Without it, the downstream components
            // would keep waiting for more rows.
            buffer.SetEndOfRowset();
        }



        /// <summary>
        /// Builds the WKT text for a record by walking record.Points in order and cutting them into
        /// parts using the lengths from PartsLength; a record with no parts is one part of all its
        /// points. Shape type 0 always gets an empty string. Type 1 gets a POINT prefix, type 3 a
        /// LINESTRING or MULTILINESTRING prefix, type 5 a POLYGON or MULTIPOLYGON prefix and type 8
        /// a MULTIPOINT prefix. Any other type returns the bare coordinate text.
        /// </summary>
        public string PointsToGeoString(ShapeFileRecord record)
        {
            int pointIndex = 0;
            // Without parts, {NumberOfPoints, 0} makes the loop below run once over all points.
            // Otherwise PartsLength returns one length per part plus a trailing 0. Either way,
            // split.Length - 1 is the number of parts.
            int[] split = record.Parts.Count == 0 ? new[] { record.NumberOfPoints, 0 } : this.PartsLength(record);
            string[] listCoord = new string[split.Length - 1];
            string sCoords = null;

            for (int i = 0; i < split.Length - 1; i++)
            {
                listCoord[i] = "(";
                for (int j = 0; j < split[i]; j++)
                {
                    Point p = record.Points[pointIndex];
                    // ToString follows the current culture, so a decimal comma is turned into a
                    // dot for WKT. For example 1,5 becomes 1.5.
                    listCoord[i] += p.X.ToString().Replace(",", ".") + " " + p.Y.ToString().Replace(",", ".");

                    // Separate the points of line by comma
                    if ((j + 1) < split[i])
                        listCoord[i] += ", ";

                    // pointIndex keeps counting across all parts, so each part carries on from where the
                    // previous part stopped in record.Points.
                    pointIndex += 1;
                }
                // Each part becomes one parenthesised list. For example, points (1,2) and (3,4)
                // give "(1 2, 3 4)".
                listCoord[i] += ")";
            }
            // With one part, sCoords starts as null and simply becomes listCoord[0], because
            // concatenating with null yields the other string.
            if (listCoord.Length == 1)
            {
                for (int i = 0; i < listCoord.Length; i++)
                {
                    sCoords += listCoord[i];
                }
            }
            else
            {
                // Each clockwise ring starts a polygon and the counterclockwise rings after it are
                // its holes: with outer rings A and C and hole B this gives "(A,B),(C)", and with
                // outer rings A and B it gives "(A),(B)".
                sCoords += "(";
                for (int i = 0; i < listCoord.Length; i++)
                {
                    if (i > 0)
                        sCoords += record.IsClockwise(i) ? "),(" : ",";
                    sCoords += listCoord[i];
                }
                sCoords += ")";
            }



            // Wraps the coordinate text from above. Type 1 gives "POINT (1 2)". Type 5 with one
            // ring gives "POLYGON ((…))". Type 5 with outer rings A and C and hole B wraps
            // "((a),(b)),((c))" into "MULTIPOLYGON (((a),(b)),((c)))".
            switch (record.ShapeType)
            {
                case 0:
                    {
                        sCoords = "";
                        break;
                    }
                case 1:
                    {
                        sCoords = "POINT " + sCoords;
                        break;
                    }
                case 3:
                    {
                        // A multi-part line ignores the ring grouping above and joins the parts
                        // directly. Parts "(0 0, 1 1)" and "(2 2, 3 3)" give "MULTILINESTRING ((0
                        // 0, 1 1),(2 2, 3 3))".
                        sCoords = listCoord.Length == 1 ? "LINESTRING " + sCoords : "MULTILINESTRING (" + string.Join(",", listCoord) + ")";
                        break;
                    }
                case 5:
                    {
                        if (listCoord.Length == 1)
                        {
                            sCoords = "POLYGON (" + sCoords + ")";
                        }
                        else
                        {
                            sCoords = "MULTIPOLYGON (" + sCoords + ")";
                        }
                        break;
                    }
                case 8:
                    {
                        // With a single part this gives "MULTIPOINT (x1 y1, x2 y2)", a
                        // comma-separated list inside one pair of parentheses.
                        sCoords = "MULTIPOINT " + sCoords;
                        break;
                    }
            }
            return sCoords;
        }

        /// <summary>
        /// Parts holds the start index of each part. NumberOfPoints is appended for a moment as the
        /// end of the last part. With Parts {0,4} and 9 points this returns {4,5,0}. The extra
        /// trailing 0 matches the {n,0} shape that PointsToGeoString expects.
        /// </summary>
        private int[] PartsLength(ShapeFileRecord record)
        {

            record.Parts.Add(record.NumberOfPoints);

            int[] lengths = new int[record.Parts.Count];

            for (int i = 0; i < record.Parts.Count - 1; i++)
            {
                lengths[i] = record.Parts[i + 1] - record.Parts[i];
            }
            // Removes the appended end marker so that record.Parts is the same after the call as
            // before it. Without this, a second call would count one more part.
            record.Parts.RemoveAt(record.Parts.Count - 1);
            return lengths;
        }

        /// <summary>
        /// Turns a record into a SqlGeometry that uses _SRID. Type 0 gives an empty geometry.
        /// For types 1, 3 and 5, a parse or MakeValid failure fires a warning and also gives an empty
        /// geometry. Type 8 is parsed as a multipoint with no catch, so a failure there goes up to
        /// the caller. Any other type returns null.
        /// </summary>
        public SqlGeometry geo(ShapeFileRecord record)
        {

            // The WKT is built before the type is checked, so even type 0 and unhandled types go
            // through PointsToGeoString.
            string data = PointsToGeoString(record);

            SqlGeometry geo = null;

            switch (record.ShapeType)
            {
                case 0:
                    {
                        geo = new SqlGeometry();
                        break;
                    }
                // Types 1 and 3 share this block, and type 5 below repeats the same steps.
                case 1:
                case 3:
                    {
                        try
                        {
                            geo = SqlGeometry.STGeomFromText(new System.Data.SqlTypes.SqlChars(data), this._SRID);
                            // MakeValid returns a geometry that SQL Server treats as valid, so
                            // invalid shapes such as self-crossing rings still get through. It
                            // replaces the parsed instance.
                            geo = geo.MakeValid();
                        }
                        catch
                        {
                            ComponentMetaData.FireWarning(0, "ShapeFileSource", "The specified input does not represent a valid geography instance.", "", 0);
                            geo = new SqlGeometry();
                        }
                        break;
                    }
                case 5:
                    {
                        try
                        {
                            geo = SqlGeometry.STGeomFromText(new System.Data.SqlTypes.SqlChars(data), this._SRID);
                            geo = geo.MakeValid();
                        }
                        catch
                        {
                            ComponentMetaData.FireWarning(0, "ShapeFileSource", "The specified input does not represent a valid geography instance.", "", 0);
                            geo = new SqlGeometry();
                        }
                        break;
                    }
                case 8:
                    {
                        // There is no MakeValid and no catch here. A parse error goes up to
                        // PrimeOutput, where the Points case turns it into a warning.
                        geo = SqlGeometry.STMPointFromText(new System.Data.SqlTypes.SqlChars(data), this._SRID);
                        break;
                    }
            }
            return geo;
        }
        #region Helper Methods
        /// <summary>
        /// Creates an exact copy of this column in the external metadata collection.
        /// </summary>
        /// <param name="externalCollection">External metadata collection of the component.</param>
        /// <param name="column">The column to create an external copy of.</param>
        private static void CreateExternalMetaDataColumn(IDTSExternalMetadataColumnCollection100 externalCollection, IDTSOutputColumn100 column)
        {
            // Copies name, type, precision, length and scale to the new external column. Storing
            // its ID on the output column is what links the two for the later metadata
            // comparisons.
            IDTSExternalMetadataColumn100 externalMetadataColumn = externalCollection.New();
            externalMetadataColumn.Name = column.Name;
            externalMetadataColumn.DataType = column.DataType;
            externalMetadataColumn.Precision = column.Precision;
            externalMetadataColumn.Length = column.Length;
            externalMetadataColumn.Scale = column.Scale;

            // Map column
            column.ExternalMetadataColumnID = externalMetadataColumn.ID;
        }

        /// <summary>
        /// Rebuilds _Columns from the ShapeFileData XML. Each row in every table of the DataSet
        /// adds a column named by row[0], whose type comes from GetDataType on row[1]. If a name is
        /// already present, IndexOf finds it and the row is skipped, so the first one wins. Any
        /// failure, such as Convert.ToInt32 on an empty length, fires an error and leaves the list
        /// as far as it got.
        /// </summary>
        private void GenerateColumns()
        {
            try
            {
                if (ComponentMetaData.CustomPropertyCollection["ShapeFileData"].Value.ToString() != null)
                {
                    // The clear happens before ReadXml, so XML that fails to parse leaves _Columns
                    // empty rather than holding the previous list.
                    _Columns.Clear();
                    // ReadXml loads the text into tables. Each value is read back through
                    // ToString, and the integer fields are converted with Convert.ToInt32.
                    DataSet d = new DataSet();
                    d.ReadXml(new System.IO.StringReader(ComponentMetaData.CustomPropertyCollection["ShapeFileData"].Value.ToString()));

                    foreach (DataTable table in d.Tables)
                    {
                        foreach (DataRow row in table.Rows)
                        {
                            if (_Columns.IndexOf(row[0].ToString()) == -1)
                            {
                                int iLength = Convert.ToInt32(row[2].ToString());
                                int iPrecesion = Convert.ToInt32(row[3].ToString());
                                int iScale = Convert.ToInt32(row[4].ToString());
                                int iCodepage = Convert.ToInt32(row[5].ToString());
                                _Columns.Add(row[0].ToString(), GetDataType(row[1].ToString()), iLength, iPrecesion, iScale, iCodepage);
                            }





                        }

                    }

                }


            }
            catch (Exception ex)
            {
                bool cancel;
                ComponentMetaData.FireError(-1073450995, ComponentMetaData.Name, ex.ToString(), "", 0, out cancel);

            }
        }


        /// <summary>
        /// Regenerates _Columns, then requires the same count and a matching entry for each output
        /// column by name, so the order of columns does not matter. For example, three listed
        /// columns and three output columns with one renamed fails, because GetColumnByName returns
        /// null for the renamed one.
        /// </summary>
        private bool AreOutputColumnsValid()
        {
            IDTSOutput100 output = ComponentMetaData.OutputCollection[0];

            GenerateColumns();

            // A count check comes first. Without it, an output holding only a subset of the listed
            // columns would pass the name-by-name loop.
            if (output.OutputColumnCollection.Count != _Columns.Count)
            {
                return false;
            }

            for (int i = 0; i < output.OutputColumnCollection.Count; i++)
            {
                IDTSOutputColumn100 column = output.OutputColumnCollection[i];

                Column expectedColumn = _Columns.GetColumnByName(column.Name);
                if (expectedColumn == null || !ColumnMatchesOutputColumn(expectedColumn, column))
                {
                    ComponentMetaData.FireWarning(0, ComponentMetaData.Name, "The output column " + column.IdentificationString + " does not match the data source.", string.Empty, 0);
                    return false;
                }
            }


            return true;
        }

        /// <summary>
        /// Compares data type, length, scale and code page of the listed column with the output
        /// column. All four must be equal for a match.
        /// </summary>
        private bool ColumnMatchesOutputColumn(Column Col, IDTSOutputColumn100 column)
        {

            DataType ReferenceDT = Col.DataType;
            int ReferenceLen = Col.Length;
            int ReferenceScale = Col.Scale;
            int ReferenceCodepage = Col.Codepage;
            if ((ReferenceDT == column.DataType) && (ReferenceLen == column.Length)
                && (ReferenceScale == column.Scale) && (ReferenceCodepage == column.CodePage))
            {
                return true;
            }
            else
                return false ;


        }


        /// <summary>
        /// Maps a type name to the SSIS DataType enum by exact, case-sensitive match. Any other
        /// text, such as "dt_i4" or "DT_R8 " with a trailing space, falls back to DT_WSTR.
        /// </summary>
        private DataType GetDataType(string DT)
        {


            switch (DT)
            {
                case "DT_BOOL":
                    return DataType.DT_BOOL;

                case "DT_BYTES":
                    return DataType.DT_BYTES;

                case "DT_CY":
                    return DataType.DT_CY;

                case "DT_DATE":
                    return DataType.DT_DATE;

                case "DT_DBDATE":
                    return DataType.DT_DBDATE;

                case "DT_DBTIME":
                    return DataType.DT_DBTIME;

                case "DT_DBTIME2":
                    return DataType.DT_DBTIME2;

                case "DT_DBTIMESTAMP":
                    return DataType.DT_DBTIMESTAMP;

                case "DT_DBTIMESTAMP2":
                    return DataType.DT_DBTIMESTAMP2;

                case "DT_DBTIMESTAMPOFFSET":
                    return DataType.DT_DBTIMESTAMPOFFSET;

                case "DT_DECIMAL":
                    return DataType.DT_DECIMAL;

                case "DT_EMPTY":
                    return DataType.DT_EMPTY;

                case "DT_FILETIME":
                    return DataType.DT_FILETIME;

                case "DT_GUID":
                    return DataType.DT_GUID;

                case "DT_I1":
                    return DataType.DT_I1;

                case "DT_I2":
                    return DataType.DT_I2;

                case "DT_I4":
                    return DataType.DT_I4;

                case "DT_I8":
                    return DataType.DT_I8;

                case "DT_IMAGE":
                    return DataType.DT_IMAGE;

                case "DT_NTEXT":
                    return DataType.DT_NTEXT;

                case "DT_NULL":
                    return DataType.DT_NULL;

                case "DT_NUMERIC":
                    return DataType.DT_NUMERIC;

                case "DT_R4":
                    return DataType.DT_R4;

                case "DT_R8":
                    return DataType.DT_R8;

                case "DT_STR":
                    return DataType.DT_STR;

                case "DT_TEXT":
                    return DataType.DT_TEXT;

                case "DT_UI1":
                    return DataType.DT_UI1;

                case "DT_UI2":
                    return DataType.DT_UI2;

                case "DT_UI4":
                    return DataType.DT_UI4;

                case "DT_UI8":
                    return DataType.DT_UI8;

                case "DT_WSTR":
                    return DataType.DT_WSTR;


                default:
                    return DataType.DT_WSTR;
            }
        }

        /// <summary>
        /// Sets the version of the component.
        /// </summary>
        public void SetComponentVersion()
        {
            // Set the version of the component to the attribute version
            DtsPipelineComponentAttribute attribute = (DtsPipelineComponentAttribute)Attribute.GetCustomAttribute(this.GetType(), typeof(DtsPipelineComponentAttribute), false);

            // Reports an assertion failure when the class carries no DtsPipelineComponent
            // attribute. The next line would then throw on the null attribute.
            Trace.Assert(!(attribute == null), "Could not get attributes");

            // Uses CurrentVersion from the attribute on this class, which is 1, so the stored
            // version always matches that attribute.
            ComponentMetaData.Version = attribute.CurrentVersion;
        }
        #endregion

    }
}
