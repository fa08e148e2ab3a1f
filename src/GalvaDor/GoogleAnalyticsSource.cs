/*
 * Implements an SSIS data-flow source that reads rows from the Google Analytics data feed into one
 * asynchronous output. At design time, ProvideComponentProperties creates the output and the
 * custom properties. GenerateColumns then turns the pipe-separated Dimensions and Metrics
 * properties into a typed column list, and ReinitializeMetaData and Validate use that list to
 * build or check the output and external metadata columns. At run time, PreExecute maps each
 * output column name to its buffer index. PrimeOutput then logs in, builds a query from the
 * properties, pages through the results 1000 rows at a time and writes each row into the buffer.
 * The _Columns list is shared across these phases, so PrimeOutput depends on GenerateColumns
 * having filled it beforehand.
 */
using System;
using System.Collections;
using System.Data;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System.Diagnostics;
using System.Reflection;
namespace GalvaDor
{
    /// <summary>
    /// Registers the class with SSIS as a source adapter and names the UI type its editor uses.
    /// </summary>
    [DtsPipelineComponent(DisplayName = "GoogleAnalyticsSource", Description = "Integrate business information and give access to Google Analytics data.",
        IconResource = "GalvaDor.GoogleAnalyticsSource.ico",
        UITypeName = "GalvaDor.GoogleAnalyticsSourceUI, GalvaDor.Dts.Pipeline.GoogleAnalyticsSource, Version=1.0.3.0, Culture=neutral, PublicKeyToken=26d4ceaa0b71ce5e",
        ComponentType = ComponentType.SourceAdapter)]
    public class GoogleAnalyticsSource : PipelineComponent
    {
        /// <summary>
        /// This is the data feed address.
        /// </summary>
        public const string dataFeedUrl = "https://www.google.com/analytics/feeds/data";

        /// <summary>
        /// The typed column list rebuilt by GenerateColumns. ReinitializeMetaData reads it to
        /// create output columns, AreOutputColumnsValid reads it to check them, and PrimeOutput
        /// reads it to decide how to convert and where to write each value.
        /// </summary>
        private ColumnCollection _Columns = new ColumnCollection();
        /// <summary>
        /// Created in PrimeOutput and read by WriteComponentInformation, which therefore needs
        /// PrimeOutput to have set it first.
        /// </summary>
        private Google.GData.Analytics.AnalyticsService Service = null;

        /// <summary>
        /// Running count of rows added to the buffer. It is a field rather than a local, and
        /// PrimeOutput never resets it.
        /// </summary>
        private int _rows = 0;
        /// <summary>
        /// These property handles are only assigned in ProvideComponentProperties. Every other
        /// method finds properties again by name through CustomPropertyCollection.
        /// </summary>
        private IDTSCustomProperty100 IDTS_Username;
        private IDTSCustomProperty100 IDTS_Password;
        private IDTSCustomProperty100 IDTS_Profile;
        private IDTSCustomProperty100 IDTS_StartDate;
        private IDTSCustomProperty100 IDTS_EndDate;
        private IDTSCustomProperty100 IDTS_StartIndex;
        private IDTSCustomProperty100 IDTS_MaxResults;
        private IDTSCustomProperty100 IDTS_Dimensions;
        private IDTSCustomProperty100 IDTS_Metrics;
        private IDTSCustomProperty100 IDTS_DimensionsFilter;
        private IDTSCustomProperty100 IDTS_MetricsFilter;
        private IDTSCustomProperty100 IDTS_DefaultSegments;
        private IDTSCustomProperty100 IDTS_DimensionsPath;
        private IDTSCustomProperty100 IDTS_MetricsPath;
        /// <summary>
        /// Filled by PreExecute with one ColumnInfo per output column, and read by PrimeOutput to
        /// find buffer indexes.
        /// </summary>
        private ArrayList m_columnInfo;
        /// <summary>
        /// Receives the cancel flag from every FireError call. Its value is never read afterwards.
        /// </summary>
        private bool bCancel;

        public override void ProvideComponentProperties()
        {
            // The base call runs first, and then RemoveAllInputsOutputsAndCustomProperties clears
            // everything. Calling this method again therefore discards earlier property values
            // before fourteen new custom properties and one output are created.
            base.ProvideComponentProperties();


            //reset the component
            this.RemoveAllInputsOutputsAndCustomProperties();

            //Add the component name
            ComponentMetaData.Name = "GoogleAnalyticsSource";

            //Create the Output
            ComponentMetaData.OutputCollection.New();

            //Set Component Version
            SetComponentVersion();

            //Add Custom Properties
            IDTS_Dimensions = ComponentMetaData.CustomPropertyCollection.New();
            // Dimensions and Metrics hold pipe-separated names such as "a|b". GenerateColumns
            // splits them on the pipe, and PrimeOutput swaps pipes for commas when building the
            // query. Every property here uses CPET_NOTIFY, so its value can come from a property
            // expression.
            IDTS_Dimensions.Name = "Dimensions";
            IDTS_Dimensions.Description = "Dimensions";
            IDTS_Dimensions.ExpressionType = DTSCustomPropertyExpressionType.CPET_NOTIFY;

            // Both filter properties are optional. PrimeOutput checks each for null and passes it
            // through GoogleAnalytics.parseProperty before combining the two into query.Filters.
            IDTS_DimensionsFilter = ComponentMetaData.CustomPropertyCollection.New();
            IDTS_DimensionsFilter.Name = "DimensionsFilter";
            IDTS_DimensionsFilter.Description = "DimensionsFilter";
            IDTS_DimensionsFilter.ExpressionType = DTSCustomPropertyExpressionType.CPET_NOTIFY;

            // StartDate and EndDate are passed to the query as strings without any parsing, so
            // their format is whatever the feed accepts.
            IDTS_EndDate = ComponentMetaData.CustomPropertyCollection.New();
            IDTS_EndDate.Name = "EndDate";
            IDTS_EndDate.Description = "EndDate";
            IDTS_EndDate.ExpressionType = DTSCustomPropertyExpressionType.CPET_NOTIFY;

            // MaxResults and StartIndex are only echoed by WriteComponentInformation. PrimeOutput
            // pages with its own start index, beginning at 1 and stepping by 1000.
            IDTS_MaxResults = ComponentMetaData.CustomPropertyCollection.New();
            IDTS_MaxResults.Name = "MaxResults";
            IDTS_MaxResults.Description = "MaxResults";
            IDTS_MaxResults.ExpressionType = DTSCustomPropertyExpressionType.CPET_NOTIFY;

            IDTS_Metrics = ComponentMetaData.CustomPropertyCollection.New();
            IDTS_Metrics.Name = "Metrics";
            IDTS_Metrics.Description = "Metrics";
            IDTS_Metrics.ExpressionType = DTSCustomPropertyExpressionType.CPET_NOTIFY;

            IDTS_MetricsFilter = ComponentMetaData.CustomPropertyCollection.New();
            IDTS_MetricsFilter.Name = "MetricsFilter";
            IDTS_MetricsFilter.Description = "MetricsFilter";
            IDTS_MetricsFilter.ExpressionType = DTSCustomPropertyExpressionType.CPET_NOTIFY;

            // Username and Password are the only two properties marked EncryptionRequired.
            // PrimeOutput passes both as strings to setUserCredentials.
            IDTS_Password = ComponentMetaData.CustomPropertyCollection.New();
            IDTS_Password.Name = "Password";
            IDTS_Password.Description = "Password";
            IDTS_Password.EncryptionRequired = true;
            IDTS_Password.ExpressionType = DTSCustomPropertyExpressionType.CPET_NOTIFY;

            // Profile becomes query.Ids. It must be non-null, together with Metrics and
            // Dimensions, for GenerateColumns to produce any columns.
            IDTS_Profile = ComponentMetaData.CustomPropertyCollection.New();
            IDTS_Profile.Name = "Profile";
            IDTS_Profile.Description = "Profile";
            IDTS_Profile.ExpressionType = DTSCustomPropertyExpressionType.CPET_NOTIFY;

            IDTS_StartDate = ComponentMetaData.CustomPropertyCollection.New();
            IDTS_StartDate.Name = "StartDate";
            IDTS_StartDate.Description = "StartDate";
            IDTS_StartDate.ExpressionType = DTSCustomPropertyExpressionType.CPET_NOTIFY;

            IDTS_StartIndex = ComponentMetaData.CustomPropertyCollection.New();
            IDTS_StartIndex.Name = "StartIndex";
            IDTS_StartIndex.Description = "StartIndex";
            IDTS_StartIndex.ExpressionType = DTSCustomPropertyExpressionType.CPET_NOTIFY;

            IDTS_Username = ComponentMetaData.CustomPropertyCollection.New();
            IDTS_Username.Name = "Username";
            IDTS_Username.Description = "Username";
            IDTS_Username.EncryptionRequired = true;
            IDTS_Username.ExpressionType = DTSCustomPropertyExpressionType.CPET_NOTIFY;

          
            // Copied into query.Segment unchanged. PrimeOutput calls ToString on it, so it must
            // not be null when the package runs.
            IDTS_DefaultSegments = ComponentMetaData.CustomPropertyCollection.New();
            IDTS_DefaultSegments.Name = "DefaultSegments";
            IDTS_DefaultSegments.Description = "DefaultSegments";
            IDTS_DefaultSegments.ExpressionType = DTSCustomPropertyExpressionType.CPET_NOTIFY;

            // The catalogue files chosen in the editor; empty means the embedded catalogues.
            IDTS_DimensionsPath = ComponentMetaData.CustomPropertyCollection.New();
            IDTS_DimensionsPath.Name = "DimensionsPath";
            IDTS_DimensionsPath.Description = "DimensionsPath";
            IDTS_DimensionsPath.ExpressionType = DTSCustomPropertyExpressionType.CPET_NOTIFY;

            // GenerateColumns reads both path properties through Convert.ToString, so an unset
            // value reaches the catalogue constructors as an empty string rather than null.
            IDTS_MetricsPath = ComponentMetaData.CustomPropertyCollection.New();
            IDTS_MetricsPath.Name = "MetricsPath";
            IDTS_MetricsPath.Description = "MetricsPath";
            IDTS_MetricsPath.ExpressionType = DTSCustomPropertyExpressionType.CPET_NOTIFY;


            //Configure the Output
            ComponentMetaData.OutputCollection[0].Name = "GoogleAnalyticsSource adapter output";
            // This is the single output that every other method reads as OutputCollection[0].
            // Using external metadata and setting ValidateExternalMetadata sends Validate into its
            // first branch, which regenerates the column list and compares it with the output.
            ComponentMetaData.OutputCollection[0].ExternalMetadataColumnCollection.IsUsed = true;
            ComponentMetaData.ValidateExternalMetadata = true;
        }
        /// <summary>
        /// Rebuilds the output from scratch. It removes all output and external columns,
        /// regenerates _Columns from the current properties, then adds one output column and one
        /// linked external column per entry in list order.
        /// </summary>
        public override void ReinitializeMetaData()
        {
            IDTSOutput100 output = ComponentMetaData.OutputCollection[0];
            output.OutputColumnCollection.RemoveAll();
            output.ExternalMetadataColumnCollection.RemoveAll();
            
            // If Profile, Metrics or Dimensions is null, GenerateColumns returns without clearing
            // _Columns. The output is then rebuilt from whatever list the previous call left,
            // which is empty on a fresh instance.
            GenerateColumns();
            foreach (Column _column in _Columns)
            {
                IDTSOutputColumn100 column = output.OutputColumnCollection.New();
                // The output column has already been added when this check throws. An empty name
                // comes from an empty entry in the pipe lists. For example, Dimensions set to ""
                // splits into one empty name, and "a||b" yields an empty middle name.
                if (string.IsNullOrEmpty(_column.Name))
                {
                    throw new PipelineComponentHResultException(unchecked((int)0xC0207016));
                }
                column.Name = _column.Name;
                // Type, length, precision, scale and code page all come from GenerateColumns. An
                // unknown name therefore gets DT_WSTR with length 4000 and code page 0.
                column.SetDataTypeProperties(_column.DataType, _column.Length, _column.Precision, _column.Scale, _column.Codepage);

                column.Description = _column.Description;

                // Gives each output column an external twin, so the external-versus-output
                // comparisons in Validate have something to match.
                CreateExternalMetaDataColumn(output.ExternalMetadataColumnCollection, column);
            }
            // ExclusionGroup 0 and SynchronousInputID 0 make the output asynchronous and
            // unconditional, as a source with no inputs needs.
            output.ExclusionGroup = 0;
            output.SynchronousInputID = 0;
            base.ReinitializeMetaData();
        }

        /// <summary>
        /// Returns VS_ISCORRUPT when any input exists and VS_NEEDSNEWMETADATA when output and
        /// external columns disagree. Otherwise it defers to the base class.
        /// </summary>
        public override DTSValidationStatus Validate()
        {
            IDTSOutput100 output = ComponentMetaData.OutputCollection[0];

            if (ComponentMetaData.InputCollection.Count != 0)
            {
                ComponentMetaData.FireError(0, ComponentMetaData.Name, "Has an input when no input should exist.", "", 0, out bCancel);
                return DTSValidationStatus.VS_ISCORRUPT;
            }

            if (ComponentMetaData.ValidateExternalMetadata)
            {
                // AreOutputColumnsValid regenerates _Columns from the current properties. A
                // changed Dimensions or Metrics value is therefore written into the output here,
                // before the external columns are compared.
                if (!AreOutputColumnsValid())
                    ReinitializeMetaData();

                // This check still runs after a rebuild. Since ReinitializeMetaData creates
                // matching external columns, it mainly catches mismatches introduced some other
                // way.
                if (!ComponentValidation.DoesExternalMetaDataMatchOutputMetaData(output))
                {
                    ComponentMetaData.FireWarning(0, ComponentMetaData.Name, "The ExternalMetaDataColumns do not match the output columns.", "", 0);
                    return DTSValidationStatus.VS_NEEDSNEWMETADATA;
                }
            }
            else
            {
                // When external metadata validation is off, the column list is never regenerated
                // here. Only output and external columns are checked against each other.
                if (!ComponentValidation.DoesOutputColumnMetaDataMatchExternalColumnMetaData(ComponentMetaData.OutputCollection[0]))
                {
                    ComponentMetaData.FireWarning(0, ComponentMetaData.Name, "Output columns do not match external metadata.", "", 0);
                    return DTSValidationStatus.VS_NEEDSNEWMETADATA;
                }
            }


            return base.Validate();
        }

        /// <summary>
        /// This override and the five below throw on every call, so the component keeps exactly no
        /// inputs and one output. Its columns come only from ReinitializeMetaData.
        /// </summary>
        public override IDTSInput100 InsertInput(DTSInsertPlacement insertPlacement, int inputID)
        {
            throw new PipelineComponentHResultException("You cannot insert an input", unchecked((int)0x80010015));
        }

        /// <summary>
        /// Insert a new output into the component's output collection
        /// </summary>
        /// <param name="insertPlacement">Location for insert</param>
        /// <param name="outputID">Output to add new output before/after if appropriate</param>
        /// <returns>An IDTSOutput100 object</returns>
        public override IDTSOutput100 InsertOutput(DTSInsertPlacement insertPlacement, int outputID)
        {
            throw new PipelineComponentHResultException("You cannot insert an output", unchecked((int)0x80010015));
        }

        /// <summary>
        /// Delete an input
        /// </summary>
        /// <param name="inputID">ID of the input to delete</param>
        public override void DeleteInput(int inputID)
        {
            throw new PipelineComponentHResultException("You cannot delete an input", unchecked((int)0x80010015));
        }

        /// <summary>
        /// Delete an output
        /// </summary>
        /// <param name="outputID">ID of the output to delete</param>
        public override void DeleteOutput(int outputID)
        {
            throw new PipelineComponentHResultException("You cannot delete an ouput", unchecked((int)0x80010015));
        }

        /// <summary>
        /// Attempts to delete a column from an input or output or an external metadata
        /// </summary>
        /// <param name="iID">ID of the input or output the column is in</param>
        /// <param name="iExternalMetadataColumnID">ID of the external metadata column to delete</param>
        public override void DeleteExternalMetadataColumn(int iID, int iExternalMetadataColumnID)
        {
            throw new PipelineComponentHResultException("You cannot delete external metadata column", unchecked((int)0x80010015));
        }

        /// <summary>
        /// Output and external columns cannot be added by hand, because the next
        /// ReinitializeMetaData would derive them again from Dimensions and Metrics.
        /// </summary>
        public override IDTSOutputColumn100 InsertOutputColumnAt(int outputID, int outputColumnIndex, string name, string description)
        {
            throw new PipelineComponentHResultException("You cannot add output column", unchecked((int)0x80010015));
        }

        public override IDTSExternalMetadataColumn100 InsertExternalMetadataColumnAt(int iID,
                        int iExternalMetadataColumnIndex,
                        string strName,
                        string strDescription)
        {
            throw new PipelineComponentHResultException("You cannot add external metadata column", unchecked((int)0x80010015));
        }

        /// <summary>
        /// Initialize state to process rows
        /// </summary>
        public override void PreExecute()
        {
            bool fire = true;
            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "PreExecution started ...", "", 0, ref fire);

            // Each ColumnInfo pairs an output column name with its buffer index, found through the
            // column's lineage ID. PrimeOutput matches _Columns entries to these by name.
            m_columnInfo = new ArrayList();

            IDTSOutput100 output = ComponentMetaData.OutputCollection[0];
            // Logs the output column count as a bare number, which helps compare it with the
            // number of names in Dimensions and Metrics.
            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", output.OutputColumnCollection.Count.ToString(), "", 0, ref fire);
            foreach (IDTSOutputColumn100 outputColumn in output.OutputColumnCollection)
            {
                ColumnInfo columnInfo = new ColumnInfo();

                columnInfo.BufferColumnIndex = BufferManager.FindColumnByLineageID(output.Buffer, outputColumn.LineageID);
                columnInfo.ColumnName = outputColumn.Name;

                m_columnInfo.Add(columnInfo);
            }
            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "PreExecution finished.", "", 0, ref fire);
        }

        /// <summary>
        /// Fills the single output buffer. The outer try/finally always marks end of rowset, even
        /// after an error. The middle try reports setup failures such as a missing property. The
        /// inner try reports failures while paging, after which the total count is still logged.
        /// </summary>
        public override void PrimeOutput(int outputs, int[] outputIDs, PipelineBuffer[] buffers)
        {
            // Only one output exists, so only buffers[0] is used.
            PipelineBuffer buffer = buffers[0];

            bool fire = true;
            try
            {
                try
                {
                    ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "Profile ID: " + ComponentMetaData.CustomPropertyCollection["Profile"].Value.ToString(), "", 0, ref fire);
                    // A new service object is created on each call and kept in the Service field,
                    // where WriteComponentInformation can read it.
                    Service = new Google.GData.Analytics.AnalyticsService("SSISGoogleAnalytics");
                    Service.setUserCredentials(ComponentMetaData.CustomPropertyCollection["Username"].Value.ToString(),
                                                ComponentMetaData.CustomPropertyCollection["Password"].Value.ToString());

                    // Every query is built against the dataFeedUrl constant. Only its parameters
                    // vary with the custom properties.
                    Google.GData.Analytics.DataQuery query = new Google.GData.Analytics.DataQuery(dataFeedUrl);
                    query.Ids = ComponentMetaData.CustomPropertyCollection["Profile"].Value.ToString();

                    ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource",query.Ids , "", 0, ref fire);


                    // Both filters start as null, so an unset filter property reaches
                    // parseProperty and FilterCombine as null.
                    String metricsFilter = null, dimensionsFilter = null;


                    // Any exception inside this block is swallowed and only skips the log line.
                    // The same string is parsed again for the query below.
                    if ( ComponentMetaData.CustomPropertyCollection["MetricsFilter"].Value !=null)
                    {
                        try
                        {
                            metricsFilter = ComponentMetaData.CustomPropertyCollection["MetricsFilter"].Value.ToString();
                            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", GoogleAnalytics.parseProperty(metricsFilter), "", 0, ref fire);
                        }
                        catch{}
                    }

                    if (ComponentMetaData.CustomPropertyCollection["DimensionsFilter"].Value !=null)
                    {
                        try
                        {
                            dimensionsFilter = ComponentMetaData.CustomPropertyCollection["DimensionsFilter"].Value.ToString();
                            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", GoogleAnalytics.parseProperty(dimensionsFilter), "", 0, ref fire);
                        }
                        catch { }
                    }  

                    // The metrics filter and the dimensions filter are parsed separately and then
                    // merged by FilterCombine into the single Filters value the query sends.
                    query.Filters = GoogleAnalytics.FilterCombine(GoogleAnalytics.parseProperty(metricsFilter), GoogleAnalytics.parseProperty(dimensionsFilter));
                    // The properties store names separated by pipes, the same form GenerateColumns
                    // splits on. The query needs commas, so "a|b" becomes "a,b".
                    query.Metrics = ComponentMetaData.CustomPropertyCollection["Metrics"].Value.ToString().Replace('|', ',');
                    query.Dimensions = ComponentMetaData.CustomPropertyCollection["Dimensions"].Value.ToString().Replace('|', ',');
                    // Unlike the filters, Metrics, Dimensions, DefaultSegments and the dates are
                    // not checked for null, so a null value throws here and ends up in the outer
                    // error handler.
                    query.Segment = ComponentMetaData.CustomPropertyCollection["DefaultSegments"].Value.ToString();

                    query.GAStartDate = ComponentMetaData.CustomPropertyCollection["StartDate"].Value.ToString();
                    query.GAEndDate = ComponentMetaData.CustomPropertyCollection["EndDate"].Value.ToString();


                    // Logs the full request address and the main query fields before the first
                    // request, so a failed query can be checked against what was sent.
                    ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "Data Feed URI:" + query.Uri.AbsoluteUri, "", 0, ref fire);
                    ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", query.Metrics, "", 0, ref fire);
                    ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", query.Dimensions, "", 0, ref fire);
                    ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", query.GAStartDate, "", 0, ref fire);
                    ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", query.GAEndDate, "", 0, ref fire);
                    

                    try
                    {
                        bool HasRows = true;
                        // The feed's start index is 1-based. Pages start at 1, 1001, 2001 and so
                        // on.
                        int startIndex = 1;
                        while (HasRows)
                        {
                            query.StartIndex = startIndex;
                            DataTable dt = GoogleAnalytics.AsDataTable(Service.Query(query), query);
                            // A page with fewer than 1000 rows ends the loop after it is written.
                            // For example, 2500 rows come back as pages of 1000, 1000 and 500, so
                            // three requests are made. Exactly 2000 rows needs a third request
                            // that returns an empty page.
                            if (dt.Rows.Count < 1000) HasRows = false;
                            foreach (DataRow row in dt.Rows)
                            {
                                // Every DataTable row becomes one buffer row, even when some of
                                // its columns have no matching output column.
                                buffer.AddRow();
                                ++_rows;
                                // Reassigned in every branch of the switch, so no value carries
                                // over from one column to the next.
                                object value = null;
                                foreach (Column c in _Columns)
                                {
                                    switch (c.DataType)
                                    {
                                        case DataType.DT_BOOL:
                                            // Matching is case-insensitive after ToUpper. "YES"
                                            // and "1" give true, while "NO", "0" and any other
                                            // text, including an empty value, give false.
                                            switch (row[c.Name].ToString().ToUpper())
                                            {
                                                case "YES":
                                                    value = Convert.ToBoolean("true");
                                                    break;
                                                case "NO":
                                                    value = Convert.ToBoolean("false");
                                                    break;
                                                case "1":
                                                    value = Convert.ToBoolean("true");
                                                    break;
                                                case "0":
                                                    value = Convert.ToBoolean("false");
                                                    break;
                                                default:
                                                    value = Convert.ToBoolean("false");
                                                    break;
                                            }
                                            break;
                                        case DataType.DT_WSTR:
                                            // Strings longer than 4000 characters are cut to the
                                            // first 4000, matching the default DT_WSTR length from
                                            // GenerateColumns, and each cut is logged with the
                                            // column name.
                                            value = Convert.ToString(row[c.Name]);
                                            if (value.ToString().Length > 4000)
                                            {
                                                value = row[c.Name].ToString().Substring(0, 4000);
                                                ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "\"" + c.Name + "\"-value was truncated to 4000 chars. rows processed", null, 0, ref fire);
                                            }
                                            break;
                                        default:
                                            // Other types are written as the DataTable returns
                                            // them, so the value must already suit the column's
                                            // SSIS type.
                                            value = row[c.Name];
                                            break;
                                    }
                                    // Each value goes to the buffer column PreExecute found for
                                    // the output column of the same name.
                                    foreach (ColumnInfo ci in m_columnInfo)
                                        if (ci.ColumnName == c.Name) buffer[ci.BufferColumnIndex] = value;
                                }

                                // Because _rows is a running count, a progress message appears at
                                // every multiple of 1000: 1000, 2000 and so on.
                                if (_rows % 1000 == 0)
                                {
                                    ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", _rows.ToString() + " rows processed", null, 0, ref fire);
                                }
                            }

                            // The step equals the page size tested above. Changing one without the
                            // other would skip or repeat rows.
                            startIndex += 1000;
                        }
 
                    }
                    catch (System.Runtime.InteropServices.COMException ex)
                    {
                        // Errors while paging are reported but not rethrown. Rows already added
                        // stay in the buffer, and the count message below still runs.
                        ComponentMetaData.FireError(0, "SSIS GoogleAnalyticsSource", ex.ToString(), "", 0, out bCancel);
                        
                    }
                    catch (Exception ex)
                    {
                        ComponentMetaData.FireError(0, "SSIS GoogleAnalyticsSource", ex.ToString(), "", 0, out bCancel);
                    }
                    // Runs after a paging error too, so the count reflects the rows written before
                    // the failure.
                    ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "Component wrote " + _rows.ToString() + " rows.", null, 0, ref fire);

                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    // Reached when setup fails, for example when Metrics, Dimensions,
                    // DefaultSegments, the dates, Profile or the credentials are null. In that
                    // case no rows are written.
                    ComponentMetaData.FireError(0, "SSIS GoogleAnalyticsSource", ex.ToString(), "", 0, out bCancel);
                }
                catch (Exception ex)
                {
                    ComponentMetaData.FireError(0, "SSIS GoogleAnalyticsSource", ex.ToString(), "", 0, out bCancel);
                }
            }
            finally
            {
                // Always signals end of rowset, so downstream components finish even when
                // PrimeOutput reported an error.
                buffer.SetEndOfRowset();
            }
        }
        /// <summary>
        /// The package has completed execution and is beginning it's cleanup.
        /// </summary>
        public override void PostExecute()
        {
            base.PostExecute();
        }

        /// <summary>
        /// Copies name, type, precision, length and scale from the new output column into a new
        /// external column. It does not copy the code page.
        /// </summary>
        private static void CreateExternalMetaDataColumn(IDTSExternalMetadataColumnCollection100 externalCollection,
            IDTSOutputColumn100 column)
        {
            IDTSExternalMetadataColumn100 externalColumn = externalCollection.New();
            externalColumn.Name = column.Name;
            externalColumn.DataType = column.DataType;
            externalColumn.Precision = column.Precision;
            externalColumn.Length = column.Length;
            externalColumn.Scale = column.Scale;

            // Set the foreign column ID which connects this column to it's external column.            
            column.ExternalMetadataColumnID = externalColumn.ID;
        }
        /// <summary>
        /// Maps an output column name to its index in the pipeline buffer for the current run.
        /// </summary>
        private struct ColumnInfo
        {
            public int BufferColumnIndex;
            public string ColumnName;
        }

        #region Custom section

        /// <summary>
        /// Splits Dimensions and Metrics on "|" and adds one column per name, dimensions first and
        /// then metrics. Each column gets its type, length, precision and scale from the
        /// catalogues. Any failure is reported with FireError instead of being thrown, which leaves
        /// a partial list.
        /// </summary>
        private void GenerateColumns()
        {
            try
            {
                if (ComponentMetaData.CustomPropertyCollection["Profile"].Value != null &&
                    ComponentMetaData.CustomPropertyCollection["Metrics"].Value != null &&
                    ComponentMetaData.CustomPropertyCollection["Dimensions"].Value != null)
                {
                    // The list is cleared only once all three properties are known to be set.
                    // Otherwise the previous list survives.
                    _Columns.Clear();
                    string[] metricNames = ComponentMetaData.CustomPropertyCollection["Metrics"].Value.ToString().Split('|');
                    string[] dimensionNames = ComponentMetaData.CustomPropertyCollection["Dimensions"].Value.ToString().Split('|');

                    // Dimensions fill the start of the array and metrics follow after
                    // dimensionNames.Length. Example: two dimensions and three metrics give indexes 0-1
                    // for dimensions and 2-4 for metrics.
                    string[] ColumnList = new string[metricNames.Length + dimensionNames.Length];
                    // Both strings are split a second time here. The arrays split above only
                    // supply the sizes and the metric offset.
                    ComponentMetaData.CustomPropertyCollection["Dimensions"].Value.ToString().Split('|').CopyTo(ColumnList, 0);
                    ComponentMetaData.CustomPropertyCollection["Metrics"].Value.ToString().Split('|').CopyTo(ColumnList, dimensionNames.Length);


                    for (int i = 0; i < ColumnList.Length; i++)
                    {
                        // Both catalogues are constructed anew for every column, from the current
                        // path properties.
                        GoogleDimensions GD = new GoogleDimensions(Convert.ToString(ComponentMetaData.CustomPropertyCollection["DimensionsPath"].Value));
                        GoogleMetrics GM = new GoogleMetrics(Convert.ToString(ComponentMetaData.CustomPropertyCollection["MetricsPath"].Value));
                        
                        //Define required variables
                        int CodePage = 0, Length = 4000, Precision = 0, Scale = 0;
                        // GetDataType maps "DT_WSTR" to DataType.DT_WSTR. Together with the values
                        // above, this is the fallback for any name found in neither catalogue.
                        DataType DataType = GetDataType("DT_WSTR");

                        try
                        {
                            // Names are looked up first as dimensions and then as metrics. A name
                            // found in neither list keeps the default: DT_WSTR with length 4000,
                            // precision and scale 0.
                            if (GD.Exist(ColumnList[i]))
                            {
                                Length = LConvert(GD.GetLength(ColumnList[i].ToString()));
                                Precision = LConvert(GD.GetPrecision(ColumnList[i].ToString()));
                                Scale = LConvert(GD.GetScale(ColumnList[i].ToString()));
                                DataType = GetDataType(GD.GetDataType(ColumnList[i].ToString()));
                            }
                            else if (GM.Exist(ColumnList[i]))
                            {
                                Length = LConvert(GM.GetLength(ColumnList[i].ToString()));
                                Precision = LConvert(GM.GetPrecision(ColumnList[i].ToString()));
                                Scale = LConvert(GM.GetScale(ColumnList[i].ToString()));
                                DataType = GetDataType(GM.GetDataType(ColumnList[i].ToString()));
                            }
                        }
                        catch (Exception er)
                        {
                            // A failure while reading any catalogue entry resets all five values
                            // to the defaults, including values already read for that name.
                            CodePage = 0;
                            Length = 4000;
                            Precision = 0;
                            Scale = 0;
                            DataType = GetDataType("DT_WSTR");
                        }

                        //Add columns to the list
                        _Columns.Add(ColumnList[i], DataType, Length, Precision, Scale, CodePage);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reports the failure as an error event rather than throwing. Callers carry on
                // with whatever _Columns holds at that point.
                ComponentMetaData.FireError(unchecked((int)0xC004700D), ComponentMetaData.Name, ex.ToString(), "", 0, out bCancel);
            }
        }
        /// <summary>
        /// Converts a catalogue value to an int, returning 0 for null or for text Convert.ToInt32
        /// rejects. For example, "12" gives 12, and "abc" or null gives 0.
        /// </summary>
        private int LConvert(String Value)
        {// Convert to integer. If it fails return 0
            int Result = 0;
            try
            {
                if (Value == null)
                {
                    Result = 0;
                }
                else
                {
                    Result = Convert.ToInt32(Value);
                }
            }
            catch
            {
                Result = 0;
            }
            return Result;
        }
        /// <summary>
        /// Test if the columns data type is the same in ColumnCollection and output
        /// </summary>
        /// <returns>If compatible true else false</returns>
        private bool AreOutputColumnsValid()
        {
            // Regenerates _Columns before comparing, so the check is always against the current
            // properties and catalogues.
            IDTSOutput100 output = ComponentMetaData.OutputCollection[0];
            // If GenerateColumns leaves the list unchanged because a property is null, the
            // comparison uses the old list.
            GenerateColumns();

            //Check if the number of columns are equal between the output and the column array
            if (output.OutputColumnCollection.Count != _Columns.Count)
                return false;

            //Verify that the data type and the length are equal between the output and the column
            for (int columnLoop = 0; columnLoop < output.OutputColumnCollection.Count; columnLoop++)
            {
                IDTSOutputColumn100 column = output.OutputColumnCollection[columnLoop];
                // Columns are matched by name, not by position. A reordered output still passes if
                // every name and type agrees.
                Column Col = _Columns.GetColumnByName(column.Name);
                if (Col == null || !ColumnMatchesOutputColumn(Col, column))
                {
                    ComponentMetaData.FireWarning(0, ComponentMetaData.Name, "The output column " + column.IdentificationString + " does not match the data source.", "", 0);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Test if a column has the same metadata as the output
        /// </summary>
        /// <param name="Col">Column struct</param>
        /// <param name="column">Output colimn</param>
        /// <returns>True if data type is the same</returns>
        private bool ColumnMatchesOutputColumn(Column Col, IDTSOutputColumn100 column)
        {
            // Compares data type, length, scale and code page only. Precision is not part of the
            // match.
            DataType DataType = Col.DataType;
            int Length = Col.Length;
            int Scale = Col.Scale;
            int Codepage = Col.Codepage;

            return (DataType == column.DataType &&
                    Length == column.Length &&
                    Scale == column.Scale &&
                    Codepage == column.CodePage);

        }
        /// <summary>
        /// A function of convert string to DataType
        /// </summary>
        /// <param name="DT">A string with the DacaType</param>
        /// <returns>The DataType</returns>
        private DataType GetDataType(string DT)
        {
            // Maps an SSIS type name from the catalogues to its DataType value. Any other string
            // falls to the default and becomes DT_WSTR, and a null string does too, since a switch
            // on a null string matches no case.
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
        /// Sets the component version based on the assembly version.
        /// </summary>
        public void SetComponentVersion()
        {
            // Reads CurrentVersion from the DtsPipelineComponent attribute on this class and
            // stores it in the component metadata.
            DtsPipelineComponentAttribute attributes = (DtsPipelineComponentAttribute)Attribute.GetCustomAttribute(this.GetType(), typeof(DtsPipelineComponentAttribute), false);

            // The assertion only reports a missing attribute. The next line would still throw on
            // the null reference.
            Trace.Assert(!(attributes == null), "Could not get attributes");
            ComponentMetaData.Version = attributes.CurrentVersion;
        }

        /// <summary>
        /// Logs the property values, service settings and query fields as information events. It
        /// needs Service to be set and every property it reads to be non-null, or ToString throws.
        /// </summary>
        public void WriteComponentInformation(Google.GData.Analytics.DataQuery query)
        {
            bool fire = true;
            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource" , "Credentials: " + Service.Credentials.ToString(), "", 0, ref fire);
            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "URL: https://www.google.com/analytics/feeds/data", "", 0, ref fire);
            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "Profile: " + ComponentMetaData.CustomPropertyCollection["Profile"].Value.ToString(), "", 0, ref fire);
            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "Dimensions: " + ComponentMetaData.CustomPropertyCollection["Dimensions"].Value.ToString(), "", 0, ref fire);
            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "Metrics: " + ComponentMetaData.CustomPropertyCollection["Metrics"].Value.ToString(), "", 0, ref fire);
            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "StartDate: " + ComponentMetaData.CustomPropertyCollection["StartDate"].Value.ToString(), "", 0, ref fire);
            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "EndDate: " + ComponentMetaData.CustomPropertyCollection["EndDate"].Value.ToString(), "", 0, ref fire);
            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "StartIndex: " + ComponentMetaData.CustomPropertyCollection["StartIndex"].Value.ToString(), "", 0, ref fire);
            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "MaxResults: " + ComponentMetaData.CustomPropertyCollection["MaxResults"].Value.ToString(), "", 0, ref fire);

            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "Service: " + Service.Credentials.ToString(), "", 0, ref fire);
            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "Service: " + Service.ProtocolMajor.ToString(), "", 0, ref fire);
            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "Service: " + Service.ProtocolMinor.ToString(), "", 0, ref fire);
            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "Service: " + Service.RequestFactory.ToString(), "", 0, ref fire);
            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "Service: " + Service.ServiceIdentifier.ToString(), "", 0, ref fire);

            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "Query: " + query.GAEndDate.ToString(), "", 0, ref fire);
            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "Query: " + query.BaseAddress.ToString(), "", 0, ref fire);
            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "Query: " + query.FeedFormat.ToString(), "", 0, ref fire);
            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "Query: " + query.PrettyPrint.ToString(), "", 0, ref fire);
            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "Query: " + query.Uri.ToString(), "", 0, ref fire);
            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "Query: " + query.Segment.ToString(), "", 0, ref fire);
            ComponentMetaData.FireInformation(0, "SSIS GoogleAnalyticsSource", "Query: " + query.Query.ToString(), "", 0, ref fire);

        }

        #endregion
    }
}
