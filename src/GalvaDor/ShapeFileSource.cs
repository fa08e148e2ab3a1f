/*
 * Acts as an SSIS data flow source that reads an ESRI shapefile and writes one buffer row per
 * shape record, with the Points column serialized as well-known binary. The column list comes from
 * XML held in the ShapeFileData custom property. GenerateColumns parses that XML into _Columns,
 * ReinitializeMetaData turns it into output and external metadata columns, and Validate checks the
 * two against each other. At run time PreExecute maps output column names to buffer indexes in
 * m_columnInfo. PrimeOutput then reads the file and fills the buffer, calling PointsToGeoString
 * through geom or geog for the Points column. Failed spatial conversions are counted in
 * _ErrCounter and reported by PostExecute.
 */
using System;
using System.Diagnostics;

using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Microsoft.SqlServer.Types;
using System.Data;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Text;
using mirelin;

namespace GalvaDor
{

    /// <summary>
    /// Registers the class with SSIS as a source adapter. UITypeName points to the editor class by
    /// its assembly-qualified name, so renaming that type or its assembly means changing this
    /// string too.
    /// </summary>
    [DtsPipelineComponent(DisplayName = "ShapeFileSource",
    ComponentType = ComponentType.SourceAdapter,
    Description = "Import ESRI ShapeFiles",
    IconResource = "GalvaDor.ShapeFileSource.ico",
    UITypeName = "GalvaDor.ShapeFileSourceUI, GalvaDor.Dts.Pipeline.ShapeFileSource, Version=1.1.0.0, Culture=neutral, PublicKeyToken=9b0a5b72a437255d")]

    public class ShapeFileSource
        : PipelineComponent
    {
        /// <summary>
        /// These handles are only assigned in ProvideComponentProperties. Every other method reads
        /// the properties by their string names from CustomPropertyCollection, so a renamed
        /// property must be renamed at each of those lookups as well.
        /// </summary>
        IDTSCustomProperty100 IDTS_ShapeFilePath;
        IDTSCustomProperty100 IDTS_ShapeFileData;
        IDTSCustomProperty100 IDTS_IgnoreError;
        IDTSCustomProperty100 IDTS_SRID;
        IDTSCustomProperty100 IDTS_SpatialDataType;

        /// <summary>
        /// Filled only by GenerateColumns, which runs from ReinitializeMetaData and
        /// AreOutputColumnsValid. PrimeOutput writes exactly the columns this collection holds at
        /// the moment it runs.
        /// </summary>
        private ColumnCollection _Columns = new ColumnCollection();
        /// <summary>
        /// Holds one ColumnInfo per output column, in output column order. PreExecute builds it,
        /// and PrimeOutput searches it by name to find buffer indexes.
        /// </summary>
        private ArrayList m_columnInfo;

        /// <summary>
        /// Replaced on every PrimeOutput call; holds the file name, header and records for the
        /// current run.
        /// </summary>
        private ShapeFileReadInfo info;
        /// <summary>
        /// Incremented each time geom or geog catches a failure and returns a new empty instance
        /// instead. PostExecute reports the total.
        /// </summary>
        private int _ErrCounter;
        /// <summary>
        /// Counts rows added by PrimeOutput and drives the progress message that fires every 1000
        /// rows.
        /// </summary>
        private int _rows;
        /// <summary>
        /// Receives the cancel flag from each FireError call.
        /// </summary>
        private bool bCancel;

        /// <summary>
        /// Overwritten before every parse: geom sets it to 0, and geog sets it from the SRID
        /// property. The initial value is only what the field holds before either has run.
        /// </summary>
        private int _SRID = 4326;

        public override void ProvideComponentProperties()
        {
            base.ProvideComponentProperties();
            // Clearing everything first means a repeated call still leaves exactly one output and
            // the five custom properties created below, with no duplicates.
            base.RemoveAllInputsOutputsAndCustomProperties();
            ComponentMetaData.OutputCollection.New();

            // Must run after base initialization, because it writes to ComponentMetaData.Version.
            SetComponentVersion();

            IDTS_ShapeFilePath = ComponentMetaData.CustomPropertyCollection.New();
            IDTS_ShapeFilePath.Name = "ShapeFilePath";
            IDTS_ShapeFilePath.Description = "Full path to the ESRI Shapefile used as input.";
            IDTS_ShapeFilePath.UITypeEditor = "System.Windows.Forms.Design.FileNameEditor, System.Design, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
            // CPET_NOTIFY lets the property be set by a package expression. ShapeFileData below
            // uses CPET_NONE, so the column XML can only be set directly.
            IDTS_ShapeFilePath.ExpressionType = DTSCustomPropertyExpressionType.CPET_NOTIFY;

            // GenerateColumns reads this value as DataSet XML. Each row's first six fields are
            // taken by position as name, type name, length, precision, scale and code page.
            IDTS_ShapeFileData = ComponentMetaData.CustomPropertyCollection.New();
            IDTS_ShapeFileData.Name = "ShapeFileData";
            IDTS_ShapeFileData.Description = "ShapeFile Columns";
            IDTS_ShapeFileData.ExpressionType = DTSCustomPropertyExpressionType.CPET_NONE;

            // PrimeOutput's catch reads this with Convert.ToBoolean. An unset (null) value
            // converts to false, so failures are raised as errors, not warnings.
            IDTS_IgnoreError = ComponentMetaData.CustomPropertyCollection.New();
            IDTS_IgnoreError.Name = "IgnoreConversionError";
            IDTS_IgnoreError.Description = "Ignores conversion errors on importing data";
            IDTS_IgnoreError.ExpressionType = DTSCustomPropertyExpressionType.CPET_NOTIFY;

            // Used only on the geography path and in the log. geog parses it as an integer for
            // each record, while geom always uses SRID 0.
            IDTS_SRID = ComponentMetaData.CustomPropertyCollection.New();
            IDTS_SRID.Name = "SRID";
            IDTS_SRID.Description = "A Spatial Reference System Identifier (SRID) is a unique value used to unambiguously identify projected, unprojected, and local spatial coordinate system definitions.";
            IDTS_SRID.ExpressionType = DTSCustomPropertyExpressionType.CPET_NOTIFY;

            // PrimeOutput compares this against the exact string "GEOGRAPHY". Any other value,
            // including "geography" in lower case or an empty value, produces geometry.
            IDTS_SpatialDataType = ComponentMetaData.CustomPropertyCollection.New();
            IDTS_SpatialDataType.Name = "SpatialDataType";
            IDTS_SpatialDataType.Description = "The geometry data type supports planar, or Euclidean (flat-earth), data. In addition, SQL Server supports the geography data type, which stores ellipsoidal (round-earth) data, such as GPS latitude and longitude coordinates.";
            IDTS_SpatialDataType.ExpressionType = DTSCustomPropertyExpressionType.CPET_NOTIFY;

            // Set the output name
            ComponentMetaData.OutputCollection[0].Name = "ShapeFileSource adapter output";

            // Set the value of the component's ExternalMetadataColumnCollection.IsUsed
            // property to true, which expresses that the component does  use external metadata columns.
            ComponentMetaData.OutputCollection[0].ExternalMetadataColumnCollection.IsUsed = true;

            // Set ValidateExternalMetadata to true so that components can mark component columns
            // as unused.
            ComponentMetaData.ValidateExternalMetadata = true;
        }

        /// <summary>
        /// Rebuilds every output and external column from scratch, so each call creates new column
        /// objects with new IDs rather than updating existing ones.
        /// </summary>
        public override void ReinitializeMetaData()
        {
            IDTSOutput100 output = ComponentMetaData.OutputCollection[0];
            // Get rid of all columns and add them again.
            output.OutputColumnCollection.RemoveAll();
            output.ExternalMetadataColumnCollection.RemoveAll();

            // Must run before the loop so _Columns reflects the current ShapeFileData. Its
            // failures are fired as errors rather than thrown, so the loop may then see an empty
            // or partial list.
            GenerateColumns();

            foreach (Column col in _Columns)
            {
                IDTSOutputColumn100 outputColumn;
                outputColumn = output.OutputColumnCollection.New();

                if (String.IsNullOrEmpty(col.Name))
                {
                    throw new PipelineComponentHResultException(-1071615978);
                }
                outputColumn.Name = col.Name;
                // Does not set the lineageid, the buffer manager manages all that.
                outputColumn.SetDataTypeProperties(col.DataType, col.Length, col.Precision, col.Scale, col.Codepage);
                // The case-insensitive check gives "points" or "POINTS" the description GEOMETRY.
                // However, the case-sensitive switch in PrimeOutput writes spatial data only for a
                // column named exactly "Points".
                if (col.Name.ToUpper() != "POINTS")
                {
                    outputColumn.Description = col.Description;
                }
                else
                {
                    outputColumn.Description = "GEOMETRY";
                }
                // Create the corresponding external column
                CreateExternalMetaDataColumn(output.ExternalMetadataColumnCollection, outputColumn);
            }

            // A source has no input, so the output is asynchronous (SynchronousInputID 0) and
            // belongs to no exclusion group.
            output.ExclusionGroup = 0;
            output.SynchronousInputID = 0;
            base.ReinitializeMetaData();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: no inputs, then ShapeFileData, then
        /// ShapeFilePath, then file existence, then column metadata.
        /// </summary>
        public override DTSValidationStatus Validate()
        {
            IDTSOutput100 output = ComponentMetaData.OutputCollection[0];

            if (ComponentMetaData.InputCollection.Count != 0)
            {
                ComponentMetaData.FireError(0, ComponentMetaData.Name, "Has an input when no input should exist.", "", 0, out bCancel);
                return DTSValidationStatus.VS_ISCORRUPT;
            }

            // When the property's Value is null, ToString throws. The catch turns that case into
            // VS_NEEDSNEWMETADATA with an error message.
            try
            {
                if (ComponentMetaData.CustomPropertyCollection["ShapeFileData"].Value.ToString() == null)
                {
                    ComponentMetaData.FireError(0, ComponentMetaData.Name, "No ShapeFile Data specified.", "", 0, out bCancel);
                    return DTSValidationStatus.VS_NEEDSNEWMETADATA;
                }
            }
            catch
            {
                ComponentMetaData.FireError(0, ComponentMetaData.Name, "No ShapeFile Data specified.", "", 0, out bCancel);
                return DTSValidationStatus.VS_NEEDSNEWMETADATA;
            }

            try
            {
                if (ComponentMetaData.CustomPropertyCollection["ShapeFilePath"].Value.ToString() == null)
                {
                    ComponentMetaData.FireError(0, ComponentMetaData.Name, "No ShapeFile specified.", "", 0, out bCancel);
                    return DTSValidationStatus.VS_NEEDSNEWMETADATA;
                }
            }
            catch
            {
                ComponentMetaData.FireError(0, ComponentMetaData.Name, "No ShapeFile specified.", "", 0, out bCancel);
                return DTSValidationStatus.VS_NEEDSNEWMETADATA;
            }

            try
            {
                // File.Exists returns false for an empty or malformed path instead of throwing.
                // The catch below covers a null Value.
                if (System.IO.File.Exists(ComponentMetaData.CustomPropertyCollection["ShapeFilePath"].Value.ToString()) == false)
                {
                    ComponentMetaData.FireError(0, ComponentMetaData.Name, "ShapeFile not exist.", "", 0, out bCancel);
                    return DTSValidationStatus.VS_NEEDSNEWMETADATA;
                }
            }
            catch
            {
                ComponentMetaData.FireError(0, ComponentMetaData.Name, "ShapeFile not exist.", "", 0, out bCancel);
                return DTSValidationStatus.VS_NEEDSNEWMETADATA;
            }

            // With external validation on, column drift is repaired in place by rebuilding the
            // metadata before comparing. Note that AreOutputColumnsValid also regenerates _Columns
            // as a side effect.
            if (ComponentMetaData.ValidateExternalMetadata == true)
            {
                // Check if any of the columns were lost or changed their datatype.
                // If so, call ReinitializeMetaData to attempt to update the columns.
                if (AreOutputColumnsValid() == false)
                {
                    ReinitializeMetaData();
                }

                // Check the properties against the metadata of the data flow.
                bool metadataValid = ComponentValidation.DoesExternalMetaDataMatchOutputMetaData(output);
                if (metadataValid == false)
                {
                    ComponentMetaData.FireWarning(0, ComponentMetaData.Name, "The ExternalMetaDataColumns do not match the output columns.", "", 0);
                    return DTSValidationStatus.VS_ISBROKEN;
                }
            }
            else
            {
                // With external validation off, nothing is rebuilt, but a mismatch is still
                // reported as broken.
                if (ComponentValidation.DoesOutputColumnMetaDataMatchExternalColumnMetaData(ComponentMetaData.OutputCollection[0]) == false)
                {
                    ComponentMetaData.FireWarning(0, ComponentMetaData.Name, "Output columns do not match external metadata.", "", 0);
                    return DTSValidationStatus.VS_ISBROKEN;
                }
            }

            return base.Validate();
        }

        /// <summary>
        /// All structural edits are rejected, so the component keeps one output, no inputs, and
        /// only the columns produced from ShapeFileData.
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

        public override IDTSOutputColumn100 InsertOutputColumnAt(
            int outputID, int outputColumnIndex, string name, string description)
        {
            throw new PipelineComponentHResultException("You cannot add output column", -2147418091);
        }

        public override IDTSExternalMetadataColumn100 InsertExternalMetadataColumnAt(
            int iID, int iExternalMetadataColumnIndex, string strName, string strDescription)
        {
            throw new PipelineComponentHResultException("You cannot add external metadata column", -2147418091);
        }

        /// <summary>
        /// Buffer column positions are only known at run time. This resolves each output column's
        /// lineage ID to its buffer index once, before any rows are written.
        /// </summary>
        public override void PreExecute()
        {
            m_columnInfo = new ArrayList();
            IDTSOutput100 output = ComponentMetaData.OutputCollection[0];
            foreach (IDTSOutputColumn100 outputColumn in output.OutputColumnCollection)
            {
                ColumnInfo outputColumnInfo = new ColumnInfo();
                outputColumnInfo.BufferColumnIndex = BufferManager.FindColumnByLineageID(output.Buffer, outputColumn.LineageID);
                outputColumnInfo.ColumnName = outputColumn.Name;
                m_columnInfo.Add(outputColumnInfo);
            }
        }

        /// <summary>
        /// Emits one buffer row per shape record. Each column of _Columns is written at the buffer
        /// index that PreExecute found for the output column of the same name.
        /// </summary>
        public override void PrimeOutput(int outputs, int[] outputIDs, PipelineBuffer[] buffers)
        {
            // buf and buffers[0] refer to the same buffer; both names are used below.
            PipelineBuffer buf = buffers[0];
            bool fireAgain = true;
            try
            {
                //  Get ShapeFilePath
                String ShapeFilePath = ComponentMetaData.CustomPropertyCollection["ShapeFilePath"].Value.ToString();

                // Getting Source Data
                info = new ShapeFileReadInfo();
                info.FileName = ShapeFilePath;
                // The returned table is used only for its column count, which is logged.
                DataTable DataTb = info.AttributeColumns();
                info.ShapeFile = new ShapeFile();
                // The header is read through a stream of its own and closed before the full read,
                // which opens the file again by name. This lets the header values be logged before
                // any records are loaded.
                info.Stream = new System.IO.FileStream(info.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                info.ShapeFile.ReadShapeFileHeader(info.Stream);
                info.Stream.Close();

                // fireAgain is passed by value, so changes made to it inside WriteShapeFileInfo do
                // not reach this method.
                WriteShapeFileInfo(info, fireAgain, DataTb.Columns.Count.ToString());

                // Records is enumerated only after this full read has completed.
                info.ShapeFile.Read(info.FileName);

                foreach (ShapeFileRecord item in info.ShapeFile.Records)
                {
                    buf.AddRow();
                    _rows++;
                    foreach (Column column in _Columns)
                    {
                        // Looked up for every column of every row by a linear scan. First throws
                        // when a name in _Columns has no matching output column; that exception
                        // lands in the catch and ends the run.
                        int i = m_columnInfo.Cast<ColumnInfo>().First(c => c.ColumnName == column.Name).BufferColumnIndex;
                        switch (column.Name)
                        {
                            case "ContentLength":
                                buf.SetInt32(i, item.ContentLength);
                                break;

                            case "NumberOfParts":
                                buffers[0].SetInt32(i, item.NumberOfParts);
                                break;

                            case "NumberOfPoints":
                                buffers[0].SetInt32(i, item.NumberOfPoints);
                                break;

                            case "Points":
                                // The property is read again for every record. Only the exact
                                // value GEOGRAPHY selects geog; geom also calls MakeValid before
                                // serializing.
                                if (ComponentMetaData.CustomPropertyCollection["SpatialDataType"].Value.ToString() != "GEOGRAPHY")
                                    buffers[0].AddBlobData(i, geom(item).STAsBinary().Buffer);
                                else
                                    buffers[0].AddBlobData(i, geog(item).STAsBinary().Buffer);
                                break;

                            case "RecordNumber":
                                buffers[0].SetInt32(i, item.RecordNumber);
                                break;

                            case "ShapeType":
                                buffers[0].SetInt32(i, item.ShapeType);
                                break;

                            case "XMax":
                                buffers[0].SetDouble(i, item.XMax);
                                break;

                            case "XMin":
                                buffers[0].SetDouble(i, item.XMin);
                                break;

                            case "YMax":
                                buffers[0].SetDouble(i, item.YMax);
                                break;

                            case "YMin":
                                buffers[0].SetDouble(i, item.YMin);
                                break;

                            // Every other column name is looked up as a dBase attribute, and its
                            // text is converted to the data type the column was declared with.
                            default:
                                buffers[0][i] = item.Attributes[column.Name];
                                break;
                        }
                    }
                    // The remainder test fires a message at 1000, 2000 and so on. For example,
                    // 2500 records produce two progress messages plus the final total.
                    if (_rows % 1000 == 0)
                        ComponentMetaData.FireInformation(0, "SSIS ShapeFileSource", _rows.ToString() + " rows processed", null, 0, ref fireAgain);
                }

                ComponentMetaData.FireInformation(0, "SSIS ShapeFileSource", "Component wrote " + _rows.ToString() + " rows.", null, 0, ref fireAgain);
            }
            catch (Exception ex)
            {
                if (!Convert.ToBoolean(ComponentMetaData.CustomPropertyCollection["IgnoreConversionError"].Value))
                    ComponentMetaData.FireError(0, "ShapeFileSource", "An error occured during processing the shape file. " + ex.Message, "", 0, out bCancel);
                else
                    ComponentMetaData.FireWarning(0, "ShapeFileSource", "ERROR: " + ex.ToString(), "", 0);
            }
            finally
            {
                // Runs on success and failure alike, so downstream components always receive
                // end-of-rowset and are not left waiting.
                buf.SetEndOfRowset();
            }
        }

        /// <summary>
        /// The count reflects only geom and geog fallbacks. Exceptions caught in PrimeOutput are
        /// not counted here.
        /// </summary>
        public override void PostExecute()
        {
            base.PostExecute();

            bool fireAgain = true;
            if (_ErrCounter > 0)
                ComponentMetaData.FireWarning(0, "ShapeFileSource", _ErrCounter.ToString() + " Conversion error occurred during the import.", "", 0);
            else
                ComponentMetaData.FireInformation(0, "ShapeFileSource", "0 Conversion error occurred during the import.", "", 0, ref fireAgain);
        }

        /// <summary>
        /// Builds Well-Known Text for a record from its parts and points; a record with no parts is
        /// one part of all its points. The text is passed to STGeomFromText by both geom and geog,
        /// so any change here affects both spatial types.
        /// </summary>
        public string PointsToGeoString(ShapeFileRecord record)
        {
            int pointIndex = 0;
            // With parts, PartsLength supplies one length per part plus a trailing zero. For
            // example, Parts {0, 3} with 7 points gives {3, 4, 0}: one builder for points 0–2 and
            // one for points 3–6.
            var partLengths = record.Parts.Count == 0 ? new[] { record.NumberOfPoints, 0 } : PartsLength(record);

            // One builder per part, because partLengths holds an extra trailing slot beyond the real parts.
            System.Text.StringBuilder[] geosb = new System.Text.StringBuilder[partLengths.Length - 1];
            System.Text.StringBuilder geosbT = new System.Text.StringBuilder();

            // Decides the branch below: more than one point builds parts, exactly one builds a
            // single coordinate pair, and zero leaves the text empty.
            int pts_length = record.NumberOfPoints;

            // Single-point records skip this branch and use only the first point; a null record
            // with no points gets no coordinates.
            if (partLengths.Length >= 1 && pts_length > 1)
            {
                // pointIndex carries on across parts, so part i starts where part i-1 ended. This
                // relies on Points being stored part after part.
                for (int i = 0; i < partLengths.Length - 1; i++)
                {
                    geosb[i] = new System.Text.StringBuilder();
                    geosb[i].Append("(");
                    for (int j = 0; j < partLengths[i]; j++)
                    {
                        geosb[i].Append(geopoints(record.Points[pointIndex]));
                        geosb[i].Append(", ");
                        pointIndex += 1;
                    }
                    // Drops the trailing ", " after the last point. For example, "(1 2, 3 4, "
                    // becomes "(1 2, 3 4)".
                    geosb[i].Remove(geosb[i].Length - 2, 2);
                    geosb[i].Append(")");
                }

                // With one part, the combined text is just that part's parenthesized point list,
                // for example "(1 2, 3 4)".
                if (geosb.Length == 1)
                {
                    for (int i = 0; i < geosb.Length; i++)
                    {
                        geosbT.Append(geosb[i]);
                    }
                }
                else
                {
                    // Each clockwise ring starts a polygon and the counterclockwise rings after it
                    // are its holes. With outer rings a and c and hole b the result is
                    // "((a), (b)), ((c))", which the MULTIPOLYGON prefix below turns into
                    // "MULTIPOLYGON (((a), (b)), ((c)))".
                    geosbT.Append("(");
                    for (int i = 0; i < geosb.Length; i++)
                    {
                        // This grouping is built for every multipart record. Shape type 3 later
                        // discards it with Clear and joins the part builders directly.
                        if (i > 0)
                            geosbT.Append(record.IsClockwise(i) ? "), (" : ", ");
                        geosbT.Append(geosb[i]);
                    }
                    geosbT.Append(")");
                }
            }
            else if (pts_length == 1)
            {
                // Takes the same route as geopoints. A culture with a decimal comma turns 1,5 into
                // 1.5, so the parser always sees dots.
                Point p = record.Points[0];
                geosbT.Append("(");
                geosbT.Append(p.X.ToString().Replace(",", "."));
                geosbT.Append(" ");
                geosbT.Append(p.Y.ToString().Replace(",", "."));
                geosbT.Append(")");
            }

            // Shape type 0 becomes an empty collection, 1 becomes POINT, 3 becomes LINESTRING or
            // MULTILINESTRING, 5 becomes POLYGON or MULTIPOLYGON and 8 becomes MULTIPOINT. Any
            // other value gets no keyword, so parsing that text is left to STGeomFromText and its
            // error handling.
            switch (record.ShapeType)
            {
                // Appended rather than prefixed, so the result is exactly the keyword only when no
                // coordinates were written above.
                case 0:
                    geosbT.Append("GEOMETRYCOLLECTION EMPTY");
                    break;

                case 1:
                    // For a one-point record, "(x y)" becomes "POINT (x y)".
                    geosbT.Insert(0, "POINT ");
                    break;

                case 3:
                    // string.Join calls ToString on each builder. For example, parts "(a)" and
                    // "(b)" become "MULTILINESTRING ((a), (b))".
                    if (geosb.Length == 1)
                        geosbT.Insert(0, "LINESTRING ");
                    else
                        geosbT.Clear().Append("MULTILINESTRING (" + string.Join(", ", (object[])geosb) + ")");
                    break;

                case 5:
                    // A single ring "(r)" gets its own parentheses, giving "POLYGON ((r))".
                    if (geosb.Length == 1)
                    {
                        geosbT.Insert(0, "POLYGON (");
                        geosbT.Append(")");
                    }
                    else
                    {
                        geosbT.Insert(0, "MULTIPOLYGON (");
                        geosbT.Append(")");
                    }
                    break;

                case 8:
                    // For example, "(1 2, 3 4)" becomes "MULTIPOINT (1 2, 3 4)". A one-point
                    // record gets "MULTIPOINT (x y)" through the single-point branch.
                    geosbT.Insert(0, "MULTIPOINT ");
                    break;
            }

            return geosbT.ToString();
        }

        /// <summary>
        /// Reads header fields, so it must be called after ReadShapeFileHeader. A null SRID or
        /// SpatialDataType value throws here, and that exception reaches PrimeOutput's catch.
        /// </summary>
        private void WriteShapeFileInfo(ShapeFileReadInfo info, bool fireAgain, string ColumnCount)
        {
            // Writing to the event log
            ComponentMetaData.FireInformation(0, "ShapeFileSource", "ShapeFile: " + info.FileName, "", 0, ref fireAgain);
            ComponentMetaData.FireInformation(0, "ShapeFileSource", "dbaseFile: " + info.dbaseFile, "", 0, ref fireAgain);
            ComponentMetaData.FireInformation(0, "ShapeFileSource", "AttributeColumns: " + ColumnCount, "", 0, ref fireAgain);
            ComponentMetaData.FireInformation(0, "ShapeFileSource", "FileCode: " + info.ShapeFile.FileHeader.FileCode, "", 0, ref fireAgain);
            ComponentMetaData.FireInformation(0, "ShapeFileSource", "FileLength: " + info.ShapeFile.FileHeader.FileLength, "", 0, ref fireAgain);
            ComponentMetaData.FireInformation(0, "ShapeFileSource", "ShapeType: " + info.ShapeFile.FileHeader.ShapeType, "", 0, ref fireAgain);
            ComponentMetaData.FireInformation(0, "ShapeFileSource", "Version: " + info.ShapeFile.FileHeader.Version, "", 0, ref fireAgain);
            ComponentMetaData.FireInformation(0, "ShapeFileSource", "XMax: " + info.ShapeFile.FileHeader.XMax, "", 0, ref fireAgain);
            ComponentMetaData.FireInformation(0, "ShapeFileSource", "XMin: " + info.ShapeFile.FileHeader.XMin, "", 0, ref fireAgain);
            ComponentMetaData.FireInformation(0, "ShapeFileSource", "YMax: " + info.ShapeFile.FileHeader.YMax, "", 0, ref fireAgain);
            ComponentMetaData.FireInformation(0, "ShapeFileSource", "YMin: " + info.ShapeFile.FileHeader.YMin, "", 0, ref fireAgain);
            ComponentMetaData.FireInformation(0, "ShapeFileSource", "SRID: " + ComponentMetaData.CustomPropertyCollection["SRID"].Value.ToString(), "", 0, ref fireAgain);
            ComponentMetaData.FireInformation(0, "ShapeFileSource", "SpatialDataType: " + ComponentMetaData.CustomPropertyCollection["SpatialDataType"].Value.ToString(), "", 0, ref fireAgain);
        }

        /// <summary>
        /// Formats a point as "X Y" for WKT. Comma decimal separators from the current culture are
        /// turned into dots: with a decimal-comma culture, X=12,5 and Y=3 give "12.5 3".
        /// </summary>
        private string geopoints(System.Windows.Point po)
        {
            return po.X.ToString().Replace(",", ".") + " " + po.Y.ToString().Replace(",", ".");
        }

        /// <summary>
        /// Adds NumberOfPoints to Parts as an end marker, so each part's length is the next start
        /// minus its own start, including the last part. The array keeps one extra slot, left at
        /// zero, which is the trailing slot PointsToGeoString relies on.
        /// </summary>
        private int[] PartsLength(ShapeFileRecord record)
        {
            // Build the PartsLength of the feature.
            record.Parts.Add(record.NumberOfPoints);

            int[] Lendiff = new int[record.Parts.Count];
            if (Lendiff.Length > 0)
            {
                for (int i = 0; i < record.Parts.Count - 1; i++)
                {
                    Lendiff[i] = record.Parts[(i + 1)] - record.Parts[i];
                }
                Lendiff.Take(Lendiff.Length - 2);
            }
            // Removes the end marker so record.Parts is the same as before the call. IsClockwise
            // and any later call see the original part starts.
            record.Parts.RemoveAt(record.Parts.Count - 1);

            return Lendiff;
        }

        /// <summary>
        /// Builds geometry from the WKT and runs MakeValid on the result. Any failure gives a
        /// warning, an increment of _ErrCounter, and a new SqlGeometry instead of an exception.
        /// </summary>
        public SqlGeometry geom(ShapeFileRecord record)
        {
            string geosbT = PointsToGeoString(record);
            SqlGeometry geomI = null;
            try
            {
                // Geometry is always built with SRID 0, whatever the SRID property holds. The
                // shared field is reset here on every call.
                _SRID = 0;
                geomI = SqlGeometry.STGeomFromText(new System.Data.SqlTypes.SqlChars(geosbT), _SRID);
                geomI = geomI.MakeValid();
            }
            catch
            {
                base.ComponentMetaData.FireWarning(0, "ShapeFileSource", "The specified input does not represent a valid geometry instance.", "", 0);
                geomI = new SqlGeometry();
                _ErrCounter++;
            }

            return geomI;
        }

        /// <summary>
        /// Builds geography from the same WKT with no MakeValid step. Any parse failure, or an SRID
        /// property that is not an integer (for example "abc"), sends every record through the
        /// warning path and increments _ErrCounter.
        /// </summary>
        public SqlGeography geog(ShapeFileRecord record)
        {
            string geosbT = PointsToGeoString(record);
            SqlGeography geogI = null;
            try
            {
                // Parsed again for each record, inside the try, so a bad SRID is treated as a
                // conversion error rather than stopping the run.
                _SRID = Convert.ToInt32(ComponentMetaData.CustomPropertyCollection["SRID"].Value.ToString());
                geogI = SqlGeography.STGeomFromText(new System.Data.SqlTypes.SqlChars(geosbT), _SRID);
            }
            catch
            {
                base.ComponentMetaData.FireWarning(0, "ShapeFileSource", "The specified input does not represent a valid geography instance.", "", 0);
                geogI = new SqlGeography();
                _ErrCounter++;
            }

            return geogI;
        }

        /// <summary>
        /// Creates an external column with the output column's name, type, precision, length and
        /// scale, then links the two by ID.
        /// </summary>
        private static void CreateExternalMetaDataColumn(
            IDTSExternalMetadataColumnCollection100 externalCollection, IDTSOutputColumn100 column)
        {
            IDTSExternalMetadataColumn100 exColumn;
            exColumn = externalCollection.New();
            exColumn.Name = column.Name;
            exColumn.DataType = column.DataType;
            exColumn.Precision = column.Precision;
            exColumn.Length = column.Length;
            exColumn.Scale = column.Scale;
            // Map the external data column to the ShapeFileSource data flow column.
            // Setting the output columns ExternalMetadataColumnID property to the ID
            // of the external column maps the output column to the external column,
            column.ExternalMetadataColumnID = exColumn.ID;
        }

        /// <summary>
        /// Rows from every table in the XML are read by position; a name that is already present is
        /// skipped, so the first occurrence wins. For example, the row ("AREA", "DT_R8", "0", "0",
        /// "0", "0") adds an eight-byte float column named AREA.
        /// </summary>
        private void GenerateColumns()
        {
            try
            {
                // A null Value makes ToString throw before Clear runs, so _Columns keeps its
                // earlier contents and the catch fires an error.
                if (ComponentMetaData.CustomPropertyCollection["ShapeFileData"].Value.ToString() != null)
                {
                    _Columns.Clear();

                    DataSet DS = new DataSet();
                    DS.ReadXml(new System.IO.StringReader(ComponentMetaData.CustomPropertyCollection["ShapeFileData"].Value.ToString()));

                    foreach (DataTable T in DS.Tables)
                    {
                        foreach (DataRow R in T.Rows)
                        {
                            if (_Columns.IndexOf(R[0].ToString()) == -1)
                            {
                                // The numeric fields are converted before Add, so a non-numeric
                                // field throws and stops the read partway through, leaving
                                // _Columns partly filled.
                                int Length = Convert.ToInt32(R[2].ToString());
                                int Precision = Convert.ToInt32(R[3].ToString());
                                int Scale = Convert.ToInt32(R[4].ToString());
                                int Codepage = Convert.ToInt32(R[5].ToString());

                                _Columns.Add(R[0].ToString(), GetDataType(R[1].ToString()), Length, Precision, Scale, Codepage);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is fired, not rethrown, so callers carry on with whatever _Columns
                // holds at that point.
                base.ComponentMetaData.FireError(-1073450995, ComponentMetaData.Name, ex.ToString(), "", 0, out bCancel);
            }
        }

        /// <summary>
        /// Returns false when the column counts differ, or when any output column has no same-named
        /// entry or differs from it. Matching is by name, so column order does not matter.
        /// </summary>
        private bool AreOutputColumnsValid()
        {
            IDTSOutput100 output = ComponentMetaData.OutputCollection[0];

            GenerateColumns();

            if (output.OutputColumnCollection.Count != _Columns.Count)
            {
                return false;
            }

            for (int i = 0; i < output.OutputColumnCollection.Count; i++)
            {
                IDTSOutputColumn100 outputColumn = output.OutputColumnCollection[i];

                Column col = _Columns.GetColumnByName(outputColumn.Name);
                if (col == null || ColumnMatchesOutputColumn(col, outputColumn) == false)
                {
                    base.ComponentMetaData.FireWarning(0, ComponentMetaData.Name, "The output column " + outputColumn.IdentificationString + " does not match the data source.", "", 0);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Compares data type, length, scale and code page; precision is not part of this check.
        /// </summary>
        private bool ColumnMatchesOutputColumn(Column Col, IDTSOutputColumn100 column)
        {
            DataType dt = Col.DataType;
            int length = Col.Length;
            int scale = Col.Scale;
            int codepage = Col.Codepage;

            if (dt == column.DataType && length == column.Length && scale == column.Scale && codepage == column.CodePage)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps the type name to DataType by exact, case-sensitive match. Any other text, such as
        /// "dt_i4" or an empty string, falls back to DT_WSTR.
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
        /// The attribute on this class sets no CurrentVersion, so the version stored is that
        /// property's default.
        /// </summary>
        public void SetComponentVersion()
        {
            // Set the custom component version.
            DtsPipelineComponentAttribute componentAttrib;
            componentAttrib = (DtsPipelineComponentAttribute)Attribute.GetCustomAttribute(this.GetType(), typeof(DtsPipelineComponentAttribute), false);
            Trace.Assert(componentAttrib != null, "Could not get attributes");
            ComponentMetaData.Version = componentAttrib.CurrentVersion;
        }

        /// <summary>
        /// Stored boxed in the ArrayList and unboxed again by Cast&lt;ColumnInfo&gt; in
        /// PrimeOutput.
        /// </summary>
        private struct ColumnInfo
        {
            public int BufferColumnIndex;
            public string ColumnName;
        }
    }
}
