/*
 * Runs the Google Analytics source component and its static helpers against canned analytics
 * responses. ComponentHost builds component metadata from "Name=value" settings and runs the
 * component into a PipelineBuffer, and the tests read that buffer's rows and the logged events by
 * kind. Each component test starts from Component, which validates a fixed base configuration with
 * the test's own settings added after it. The later tests call the helpers directly: they parse
 * and combine filters, turn a query result into a DataTable and read the dimension and metric
 * catalogues.
 */
using System.Data;
using System.IO;
using System.Linq;
using Google.GData.Analytics;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Host;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using Xunit;

namespace GalvaDor.Tests
{
    public class GoogleAnalyticsSourceTests
    {
        /// <summary>
        /// Adds the test's settings after the base ones. The tests override a base value such as
        /// EndDate or Profile by repeating its name and expect the later value to apply. Validation
        /// must pass here, so a failure further down points at execution and not at the
        /// configuration.
        /// </summary>
        private static GoogleAnalyticsSource Component(out ComponentMetaData100 metaData, params string[] settings)
        {
            // Comes before the component is built, as it does in the other tests that reach the
            // analytics service.
            AnalyticsTestData.Use();
            GoogleAnalyticsSource component = new GoogleAnalyticsSource();
            metaData = ComponentHost.Create(component, new[] { "Username=analyst@example.com", "Password=secret", "Profile=ga:1",
                "StartDate=2026-01-01", "EndDate=2026-01-31", "Dimensions=ga:source|ga:isMobile", "Metrics=ga:visits|ga:timeOnSite",
                "DimensionsFilter=", "MetricsFilter=", "DefaultSegments=gaid::-1" }.Concat(settings).ToArray());
            Assert.Equal(DTSValidationStatus.VS_ISVALID, component.Validate());
            return component;
        }

        [Fact]
        public void ReinitializeMetaDataGivesOneColumnPerDimensionAndMetricWithTheCatalogueTypes()
        {
            ComponentMetaData100 metaData;
            Component(out metaData).ReinitializeMetaData();
            IDTSOutputColumnCollection100 columns = metaData.OutputCollection[0].OutputColumnCollection;
            // Column order follows the settings: dimensions first, in their '|'-separated order,
            // then metrics.
            Assert.Equal(new[] { "ga:source", "ga:isMobile", "ga:visits", "ga:timeOnSite" }, columns.Cast<IDTSOutputColumn100>().Select(c => c.Name));
            // The types come from the catalogue and not from the returned data: ga:isMobile is
            // DT_BOOL, ga:visits DT_I4 and ga:timeOnSite DT_R8.
            Assert.Equal(new[] { DataType.DT_WSTR, DataType.DT_BOOL, DataType.DT_I4, DataType.DT_R8 }, columns.Cast<IDTSOutputColumn100>().Select(c => c.DataType).ToArray());
            // Text columns are sized at 4000 characters, the same limit the truncation test
            // checks.
            Assert.Equal(4000, columns[0].Length);
            Assert.Equal(4, metaData.OutputCollection[0].ExternalMetadataColumnCollection.Count);
        }

        [Fact]
        public void ExecuteWritesTheFilteredRowsConvertedToTheColumnTypes()
        {
            ComponentMetaData100 metaData;
            // A shorter date range plus a country filter narrows the report to the four rows
            // asserted below.
            GoogleAnalyticsSource component = Component(out metaData, "EndDate=2026-01-03", "DimensionsFilter=Country|ga:country|==|France;");
            PipelineBuffer buffer = ComponentHost.Execute(component);

            Assert.Equal(new[]
            {
                new object[] { "ask", false, 7, 5.0 },
                new object[] { "google", false, 4, 2.0 },
                new object[] { "google", true, 3, 1.5 },
                new object[] { "yahoo", false, 6, 4.0 },
            }, buffer.Rows);
            // The stored filter 'Country|ga:country|==|France;' is logged in its API form, with
            // the display name dropped.
            Assert.Contains("ga:country==France", ComponentHost.Events(metaData, "Information"));
            Assert.Contains("Component wrote 4 rows.", ComponentHost.Events(metaData, "Information"));

            component = Component(out metaData, "EndDate=2026-01-03", "DimensionsFilter=Country|ga:country|==|France;");
            // With reversed: true the buffer holds the columns in reverse order, so the first row
            // reads backwards. The expected values show the component places each value by the
            // buffer's column position.
            Assert.Equal(new object[] { 5.0, 7, false, "ask" }, ComponentHost.Execute(component, reversed: true).Rows[0]);
            Assert.Empty(ComponentHost.Events(metaData, "Error"));
        }

        [Fact]
        public void BooleansAreReadFromYesNoOneAndZero()
        {
            ComponentMetaData100 metaData;
            GoogleAnalyticsSource component = Component(out metaData, "Dimensions=ga:isMobile", "Metrics=ga:visits", "EndDate=2026-01-03");
            Assert.Equal(new[] { new object[] { false, 6 }, new object[] { true, 5 }, new object[] { false, 4 }, new object[] { true, 3 }, new object[] { false, 7 } },
                ComponentHost.Execute(component).Rows);
        }

        [Fact]
        public void TextLongerThan4000CharactersIsCutWithAnInformationEvent()
        {
            ComponentMetaData100 metaData;
            // Profile ga:2 returns a single row whose source value is longer than 4000 characters.
            GoogleAnalyticsSource component = Component(out metaData, "Profile=ga:2", "Dimensions=ga:source", "Metrics=ga:visits");
            PipelineBuffer buffer = ComponentHost.Execute(component);

            // The value is cut to exactly 4000 characters rather than failing the row.
            Assert.Equal(new string('p', 4000), buffer.Rows.Single()[0]);
            Assert.Contains("\"ga:source\"-value was truncated to 4000 chars. rows processed", ComponentHost.Events(metaData, "Information"));
        }

        [Fact]
        public void PagesOfMoreThan2000RowsGiveEveryRowOnceWithProgressEvents()
        {
            ComponentMetaData100 metaData;
            GoogleAnalyticsSource component = Component(out metaData, "Profile=ga:3", "Dimensions=ga:source", "Metrics=ga:visits");
            PipelineBuffer buffer = ComponentHost.Execute(component);

            // The rows run from s0001 to s2001 in order, so a repeated or skipped row at a page
            // boundary would show here.
            Assert.Equal(Enumerable.Range(1, 2001).Select(i => "s" + i.ToString("D4")), buffer.Rows.Select(r => (string)r[0]));
            // With 2001 rows there are two progress events, at 1000 and 2000. The null check skips
            // events that carry no text.
            Assert.Equal(new[] { "1000 rows processed", "2000 rows processed" }, ComponentHost.Events(metaData, "Information").Where(e => e != null && e.EndsWith("rows processed")));
        }

        [Fact]
        public void AWrongPasswordOrAnUnsetDateEndsInAnErrorEvent()
        {
            ComponentMetaData100 metaData;
            GoogleAnalyticsSource component = Component(out metaData, "Password=wrong");
            PipelineBuffer buffer = ComponentHost.Execute(component);

            // A failed run still ends the rowset, with no rows and exactly one error event naming
            // the exception type.
            Assert.Empty(buffer.Rows);
            Assert.True(buffer.EndOfRowset);
            Assert.Contains("AuthenticationException", ComponentHost.Events(metaData, "Error").Single());

            component = Component(out metaData);
            // EndDate is cleared after Component validated, so only execution sees the null.
            metaData.CustomPropertyCollection["EndDate"].Value = null;
            Assert.Empty(ComponentHost.Execute(component).Rows);
            Assert.Contains("NullReferenceException", ComponentHost.Events(metaData, "Error").Single());
        }

        [Fact]
        public void FiltersAreStoredAsNameApiNameOperatorExpressionAndCombined()
        {
            // Each entry is 'Name|APIName|Operator|Expression;'. The name is dropped, the other
            // three fields are joined, and the entries are joined with ';'.
            Assert.Equal("ga:country==France;ga:source=~^go", GoogleAnalytics.parseProperty("Country|ga:country|==|France;Source|ga:source|=~|^go;"));
            Assert.Equal("ga:visits>3", GoogleAnalytics.ParseProperty("Visits|ga:visits|>|3;"));
            // An empty property gives null, not an empty string.
            Assert.Null(GoogleAnalytics.parseProperty(""));
            // When one side is empty or null, FilterCombine returns the other side alone.
            Assert.Equal("a;b", GoogleAnalytics.FilterCombine("a", "b"));
            Assert.Equal("b", GoogleAnalytics.FilterCombine("", "b"));
            Assert.Equal("a", GoogleAnalytics.FilterCombine("a", null));
        }

        [Fact]
        public void AsDataTableGivesOneTextColumnPerDimensionAndMetric()
        {
            AnalyticsTestData.Use();
            AnalyticsService service = new AnalyticsService("test");
            service.setUserCredentials("analyst@example.com", "secret");
            DataQuery query = new DataQuery("https://www.google.com/analytics/feeds/data")
            {
                Ids = "ga:1", Dimensions = "ga:country", Metrics = "ga:visits,ga:timeOnSite", GAStartDate = "2026-01-01", GAEndDate = "2026-01-31"
            };
            // Columns follow the query, dimensions before metrics, and every value stays text.
            DataTable table = GoogleAnalytics.AsDataTable(service.Query(query), query);

            Assert.Equal(new[] { "ga:country", "ga:visits", "ga:timeOnSite" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new object[] { "France", "20", "12.5" }, table.Rows[0].ItemArray);
            Assert.Equal(new object[] { "Spain", "5", "3" }, table.Rows[1].ItemArray);

            // Without dimensions the report is one total row: 20 + 5 visits give 25, and 12.5 + 3
            // give 15.5.
            query.Dimensions = null;
            table = GoogleAnalytics.AsDataTable(service.Query(query), query);
            Assert.Equal(new[] { "ga:visits", "ga:timeOnSite" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new object[] { "25", "15.5" }, table.Rows.Cast<DataRow>().Single().ItemArray);
        }

        [Fact]
        public void CataloguesAreReadFromTheirFileOrTheEmbeddedOne()
        {
            // A null path and '<Embedded Resource>' both make the catalogue read its embedded
            // copy.
            GoogleDimensions embedded = new GoogleDimensions(null);
            Assert.Equal("DT_BOOL", embedded.GetDataType("ga:isMobile"));
            // ga:pagePath cannot be queried with ga:visits, while ga:source can.
            Assert.True(embedded.InvalidMetrics("ga:pagePath", "ga:visits"));
            Assert.False(embedded.InvalidMetrics("ga:source", "ga:visits"));
            GoogleMetrics metrics = new GoogleMetrics("<Embedded Resource>");
            Assert.Equal("DT_R8", metrics.GetDataType("ga:timeOnSite"));
            Assert.Equal("1", metrics.GetId("ga:visits"));

            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<Catalogue><Dimensions><ID>1</ID><Name>Hour</Name><APIName>ga:hour</APIName><DataType>DT_I4</DataType></Dimensions>"
                + "<Metrics><ID>5</ID><Name>Goals</Name><APIName>ga:goals</APIName><DataType>DT_I4</DataType><Length>0</Length></Metrics></Catalogue>");
            GoogleDimensions dimensions = new GoogleDimensions(file);
            // A dimension row holds only ID, Name and APIName.
            Assert.Equal(new object[] { "1", "Hour", "ga:hour" }, dimensions.Dimensions.Rows.Cast<DataRow>().Single().ItemArray);
            // A catalogue file replaces the embedded catalogue, so ga:isMobile is no longer known.
            Assert.False(dimensions.Exist("ga:isMobile"));
            metrics = new GoogleMetrics(file);
            Assert.True(metrics.Exist("ga:goals"));
            Assert.Equal("5", metrics.GetId("ga:goals"));
            Assert.Equal("0", metrics.GetLength("ga:goals"));
        }
    }
}
