/*
 * Opens GoogleAnalyticsSourceUi through DialogDriver over metadata built from stored settings,
 * then works its controls as a user would. The tests sign in and out, choose catalogues, check
 * dimensions, edit filters, preview and click OK. The driver's Shown list records each sign-in URL
 * or message the editor displays. Its Code property supplies the code returned by the sign-in
 * window, and Preview holds the last previewed table. After the editor closes, the tests read back
 * the custom properties it wrote. GoogleAnalyticsClient.RefreshToken is static, so sign-ins and
 * sign-outs are visible to every client.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Pipeline.Host;
using Xunit;
using static GalvaDor.Tests.DialogDriver;

namespace GalvaDor.Tests
{
    /// <summary>The later editor, opened as SSIS's designer opens a UI class, and used as a user would.</summary>
    public class GoogleAnalyticsSourceUiTests
    {
        /// <summary>
        /// These are the custom properties the editor reads and writes, in the order
        /// OkWritesEverySettingTheRefreshTokenIncluded checks them.
        /// </summary>
        private static readonly string[] Names = { "TimeOut", "RefreshToken", "Account", "WebProperty", "ProfileId", "DimensionsPath",
            "MetricsPath", "Dimensions", "Metrics", "DimensionsFilter", "MetricsFilter", "DefaultSegments", "StartDate", "EndDate" };
        /// <summary>
        /// Ten of the fourteen names get a value here. DimensionsPath, MetricsPath,
        /// DimensionsFilter and MetricsFilter stay null unless a test sets them.
        /// </summary>
        private static readonly string[] Stored = { "TimeOut=60", "RefreshToken=1/refresh", "Account=7", "WebProperty=UA-7-1", "ProfileId=1",
            "Dimensions=ga:source|ga:country", "Metrics=ga:visits|ga:timeOnSite", "DefaultSegments=gaid::-11", "StartDate=2026-01-01", "EndDate=2026-01-03" };

        /// <summary>
        /// xUnit creates a new instance of the class for each test, so Shown, Code and Preview
        /// never carry over between tests.
        /// </summary>
        private readonly DialogDriver driver = new DialogDriver();

        /// <summary>Metadata holding the settings the editor reads: the stored ones, then the given ones ("Name=" for none).</summary>
        private static ComponentMetaData100 MetaData(params string[] settings)
        {
            AnalyticsTestData.Use();
            ComponentMetaData100 metaData = new ComponentMetaData100();
            // Each property is created before the loop below looks it up by name.
            foreach (string name in Names)
                metaData.CustomPropertyCollection.New().Name = name;
            // A test's settings come after the stored ones, so a repeated name overwrites the
            // stored value.
            foreach (string setting in Stored.Concat(settings))
            {
                // The split is at the first '=' only, so
                // 'DimensionsFilter=Country|ga:country|==|Spain;' keeps the '==' inside its value.
                string value = setting.Substring(setting.IndexOf('=') + 1);
                // An empty value such as 'RefreshToken=' is stored as null, so the editor sees
                // that setting as unset.
                metaData.CustomPropertyCollection[setting.Substring(0, setting.IndexOf('='))].Value = value.Length == 0 ? null : value;
            }
            return metaData;
        }

        /// <summary>
        /// Runs a new editor over the metadata and calls each step with the open form. The tests
        /// that click OK expect true.
        /// </summary>
        private bool Edit(ComponentMetaData100 metaData, params Action<Form>[] steps)
        {
            return driver.Edit(new GoogleAnalyticsSourceUi(), metaData, steps);
        }

        private static object Value(ComponentMetaData100 metaData, string name)
        {
            return metaData.CustomPropertyCollection[name].Value;
        }

        [Fact]
        public void OpeningWithAStoredRefreshTokenSignsInWithoutTheBrowserAndSelectsTheStoredChoices()
        {
            // ProfileId=2 replaces the stored 1, so the second of the three profiles must be
            // selected.
            Edit(MetaData("ProfileId=2"), f =>
            {
                // The stored refresh token signs in as the editor opens and fills in the access
                // token and its UTC expiry.
                Assert.StartsWith("access-", Find<TextBox>(f, "txtAccessToken").Text);
                Assert.EndsWith("(UTC)", Find<TextBox>(f, "txtExpires").Text);
                Assert.Equal("7", Find<ComboBox>(f, "cbAccount").SelectedValue);
                Assert.Equal("UA-7-1", Find<ComboBox>(f, "cbWebProperty").SelectedValue);
                Assert.Equal(3, Find<ComboBox>(f, "cbProfile").Items.Count);
                Assert.Equal("2", Find<ComboBox>(f, "cbProfile").SelectedValue);
                // Segments are listed by name, while SelectedValue gives the stored segment ID.
                ListBox segments = Find<ListBox>(f, "clbDefaultSegments");
                Assert.Equal(new[] { "All Visits", "Mobile Traffic" }, segments.Items.Cast<object>().Select(segments.GetItemText));
                Assert.Equal("gaid::-11", segments.SelectedValue);
            });
            // Nothing was shown: no sign-in window and no message.
            Assert.Empty(driver.Shown);
        }

        [Fact]
        public void OpeningWithoutARefreshTokenStaysSignedOutWithoutAMessage()
        {
            Edit(MetaData("RefreshToken="), f =>
            {
                Assert.Equal("", Find<TextBox>(f, "txtAccessToken").Text);
                Assert.Empty(Find<ComboBox>(f, "cbAccount").Items);
            });
            Assert.Empty(driver.Shown);
        }

        [Fact]
        public void SigningInTakesTheCodeGivenInTheBrowserWindowAndRefusesAWrongOne()
        {
            ComponentMetaData100 metaData = MetaData("RefreshToken=");
            // The first sign-in window returns a code that the client refuses.
            driver.Code = "4/wrong";
            Assert.True(Edit(metaData, f =>
            {
                Click(f, "btnSignIn");
                // After a refused code the editor stays signed out and its lists stay empty.
                Assert.Equal("", Find<TextBox>(f, "txtAccessToken").Text);
                Assert.Empty(Find<ComboBox>(f, "cbAccount").Items);
                // The second window returns an accepted code, which signs in and loads the
                // accounts.
                driver.Code = "4/code";
                Click(f, "btnSignIn");
                Assert.StartsWith("access-", Find<TextBox>(f, "txtAccessToken").Text);
                Assert.Equal("7", Find<ComboBox>(f, "cbAccount").SelectedValue);
                Click(f, "btnOK");
            }));
            // Each click opened the authorisation URL once.
            Assert.Equal(2, driver.Shown.Count);
            Assert.All(driver.Shown, url => Assert.StartsWith("https://accounts.google.com/o/oauth2/auth?response_type=code", url));
            // OK stores the refresh token obtained through the code, although the metadata started
            // without one.
            Assert.Equal("1/refresh", Value(metaData, "RefreshToken"));
        }

        [Fact]
        public void SigningOutClearsTheSessionAndOkStoresNoRefreshToken()
        {
            ComponentMetaData100 metaData = MetaData();
            Assert.True(Edit(metaData, f =>
            {
                Click(f, "btnSignOut");
                Assert.Equal("", Find<TextBox>(f, "txtAccessToken").Text);
                Assert.False(Find<ComboBox>(f, "cbAccount").Enabled);
                Assert.Empty(Find<ListBox>(f, "clbDefaultSegments").Items);
                Click(f, "btnOK");
            }));
            Assert.Null(Value(metaData, "RefreshToken"));
            // Signing out also clears the client's static token, which every later client would
            // otherwise reuse.
            Assert.Null(GoogleAnalyticsClient.RefreshToken);
        }

        [Fact]
        public void CataloguesComeFromTheirFileOrEmbeddedAndAMissingFileIsReportedAndDropped()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<Catalogue><Dimensions><ID>1</ID><Name>Hour</Name><APIName>ga:hour</APIName><DataType>DT_I4</DataType></Dimensions></Catalogue>");
            // Dimensions come from a real file, while the metrics path names a file that does not
            // exist.
            ComponentMetaData100 metaData = MetaData("DimensionsPath=" + file, "MetricsPath=" + file + ".missing", "Dimensions=ga:hour");
            Assert.True(Edit(metaData, f =>
            {
                Assert.Equal(new[] { "ga:hour" }, Find<CheckedListBox>(f, "clbDimension").CheckedItems.Cast<DataRowView>().Select(r => r["APIName"]));
                // Metrics fall back to the embedded catalogue, which lists ga:pageviews.
                Assert.Contains(Find<CheckedListBox>(f, "clbMetrics").Items.Cast<DataRowView>(), r => (string)r["APIName"] == "ga:pageviews");
                Assert.Equal("<Embedded Resource>", Find<TextBox>(f, "txtMetricsPath").Text);
                Click(f, "btnOK");
            }));
            // The nonexistent metrics file is reported once, and nothing else is shown.
            Assert.Equal(new[] { "The specified Metrics file does not exist." }, driver.Shown);
            Assert.Equal(file, Value(metaData, "DimensionsPath"));
            // OK drops the bad metrics path, so the component will also read the embedded
            // catalogue.
            Assert.Null(Value(metaData, "MetricsPath"));
            Assert.Equal("ga:hour", Value(metaData, "Dimensions"));
        }

        [Fact]
        public void APathTypedIntoItsBoxIsKeptAndTheListBuiltFromIt()
        {
            string file = Path.GetTempFileName();
            // This entry has no DataType element and is still listed.
            File.WriteAllText(file, "<Catalogue><Dimensions><ID>1</ID><Name>Hour</Name><APIName>ga:hour</APIName></Dimensions></Catalogue>");
            ComponentMetaData100 metaData = MetaData();
            Assert.True(Edit(metaData, f =>
            {
                TextBox box = Find<TextBox>(f, "txtDimensionsPath");
                box.Text = file;
                // Setting Text raises no Leave event without a focus change, so the protected
                // OnLeave is invoked directly to make the editor load the typed path.
                typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
                CheckedListBox dimensions = Find<CheckedListBox>(f, "clbDimension");
                Assert.Equal(new[] { "ga:hour" }, dimensions.Items.Cast<DataRowView>().Select(r => r["APIName"]));
                dimensions.SetItemChecked(0, true);
                Click(f, "btnOK");
            }));
            Assert.Equal(file, Value(metaData, "DimensionsPath"));
        }

        [Fact]
        public void AnInvalidDimensionAndMetricPairIsRefused()
        {
            Edit(MetaData("Dimensions=", "Metrics=ga:visits"), f =>
            {
                CheckedListBox dimensions = Find<CheckedListBox>(f, "clbDimension");
                List<string> names = dimensions.Items.Cast<DataRowView>().Select(r => (string)r["APIName"]).ToList();
                // With ga:visits checked, ga:pagePath is an invalid pair and its check is undone,
                // while ga:source is accepted.
                dimensions.SetItemChecked(names.IndexOf("ga:pagePath"), true);
                dimensions.SetItemChecked(names.IndexOf("ga:source"), true);
                Assert.Equal(new[] { "ga:source" }, dimensions.CheckedItems.Cast<DataRowView>().Select(r => r["APIName"]));
            });
            Assert.Contains("are not valid combinations", driver.Shown.Single());
        }

        [Fact]
        public void FiltersAreAddedAndDeleted()
        {
            // The stored Spain filter becomes row 0 of the grid, and France is added after it.
            ComponentMetaData100 metaData = MetaData("DimensionsFilter=Country|ga:country|==|Spain;");
            Assert.True(Edit(metaData, f =>
            {
                Show(f, "tpDimensionsFilter");
                Find<ComboBox>(f, "cbDimensionFilter").SelectedValue = "ga:country";
                Find<TextBox>(f, "txtDimensionFilter").Text = "France";
                Click(f, "btnDimensionFilter");
                DataGridView grid = Find<DataGridView>(f, "dgvDimensionsFilter");
                // Raises the cell click a user's click on row 0's Delete button would raise, which
                // removes the stored Spain filter.
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["Delete"].Index, 0) });
                Show(f, "tpMetricsFilter");
                Find<ComboBox>(f, "cbMetricsFilter").SelectedValue = "ga:visits";
                Find<ComboBox>(f, "cbMetricsOperator").SelectedItem = ">";
                Find<TextBox>(f, "txtMetricsFilter").Text = "3";
                Click(f, "btnAddMetricsFilter");
                Click(f, "btnOK");
            }));
            // The new entry takes its display name from the catalogue, 'Country / Territory', and
            // not from the stored filter's 'Country'.
            Assert.Equal("Country / Territory|ga:country|==|France;", Value(metaData, "DimensionsFilter"));
            Assert.Equal("Visits|ga:visits|>|3;", Value(metaData, "MetricsFilter"));
        }

        [Fact]
        public void PreviewShowsTheReportWithTheColumnTypesOfItsHeaders()
        {
            // Under a culture writing decimals with a comma, as the API's "3.5" is not.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under de-DE, parsing "3.5" with the current culture would give 35, so the expected
            // 3.5 shows that the preview reads numbers independently of culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Edit(MetaData("DefaultSegments=gaid::-1"), f => Click(f, "btnPreview"));
            }
            finally
            {
                // The culture belongs to the thread, so it is restored in finally to keep it out
                // of later tests.
                Thread.CurrentThread.CurrentCulture = culture;
            }
            // The column types follow the report's header types: two text dimensions, Int32 visits
            // and Double time on site.
            Assert.Equal(new[] { typeof(string), typeof(string), typeof(int), typeof(double) }, driver.Preview.Columns.Cast<DataColumn>().Select(c => c.DataType));
            Assert.Equal(4, driver.Preview.Rows.Count);
            Assert.Contains(driver.Preview.Rows.Cast<DataRow>(), r => r.ItemArray.SequenceEqual(new object[] { "google", "France", 7, 3.5 }));
        }

        [Fact]
        public void PreviewAppliesADimensionFilterAloneAndShowsAReportWithoutRowsAsEmpty()
        {
            // A dimension filter without any metrics filter still narrows the preview to Spain.
            Edit(MetaData("DefaultSegments=gaid::-1", "DimensionsFilter=Country|ga:country|==|Spain;"), f => Click(f, "btnPreview"));
            Assert.Equal(new[] { "Spain" }, driver.Preview.Rows.Cast<DataRow>().Select(r => r["ga:country"]));
            // A date range without data gives an empty table rather than a failure.
            Edit(MetaData("DefaultSegments=gaid::-1", "StartDate=2026-03-01", "EndDate=2026-03-02"), f => Click(f, "btnPreview"));
            Assert.Empty(driver.Preview.Rows);
            Assert.Equal(new[] { "Preview", "Preview" }, driver.Shown);
        }

        [Fact]
        public void PreviewSignedOutShowsTheFailureAndKeepsTheEditorOpen()
        {
            // Signed out, the preview fails and shows that failure as its one message.
            Edit(MetaData("RefreshToken="), f => Click(f, "btnPreview"));
            Assert.Single(driver.Shown);
        }

        [Fact]
        public void OkWritesEverySettingTheRefreshTokenIncluded()
        {
            ComponentMetaData100 metaData = MetaData("DimensionsFilter=Country|ga:country|==|France;", "MetricsFilter=Visits|ga:visits|>|3;");
            Assert.True(Edit(metaData, f =>
            {
                // Every property is cleared before OK, so each value checked below must come from
                // the editor's own state.
                foreach (string name in Names)
                    metaData.CustomPropertyCollection[name].Value = null;
                Click(f, "btnOK");
            }));
            Assert.Equal(new object[] { null, "1/refresh", "7", "UA-7-1", "1", null, null, "ga:source|ga:country", "ga:visits|ga:timeOnSite",
                "Country|ga:country|==|France;", "Visits|ga:visits|>|3;", "gaid::-11", "2026-01-01", "2026-01-03" }, Names.Select(n => Value(metaData, n)));
        }

        [Fact]
        public void GetSystemTypeMapsEachGoogleTypeAndFallsBackToString()
        {
            // Type names match in any case. PERCENT and TIME map to Double, FLOAT maps to Single,
            // and an unknown name such as CURRENCY falls back to String.
            Assert.Equal(new[] { "System.String", "System.Int32", "System.Double", "System.Single", "System.Double", "System.String" },
                new[] { "STRING", "integer", "PERCENT", "FLOAT", "TIME", "CURRENCY" }.Select(DataTypes.GetSystemType));
        }

        [Fact]
        public void TheClientSignsInWithTheRefreshTokenAndRefusesAWrongOne()
        {
            AnalyticsTestData.Use();
            // A client given a refresh token signs in without any sign-in window.
            GoogleAnalyticsClient client = new GoogleAnalyticsClient("1/refresh");
            Assert.True(client.Login());
            Assert.StartsWith("access-", client.AccessToken);
            Assert.True(client.Refresh());
            Assert.Equal(new object[] { "7", "Shop" }, client.GetAccounts().Rows[0].ItemArray);
            // A refresh token the service rejects makes Login return false.
            Assert.False(new GoogleAnalyticsClient("1/wrong").Login());
        }

        [Fact]
        public void TheClientRefusesAWrongCodeAndKeepsTheRefreshTokenOfTheRightOne()
        {
            AnalyticsTestData.Use();
            driver.Code = "4/wrong";
            // With no refresh token, Login opens the sign-in window through the driver, and a
            // refused code makes it return false.
            Assert.False(driver.Play(() => new GoogleAnalyticsClient(null).Login()));
            driver.Code = "4/code";
            Assert.True(driver.Play(() => new GoogleAnalyticsClient(null).Login()));
            // The accepted code's refresh token is kept in the static RefreshToken.
            Assert.Equal("1/refresh", GoogleAnalyticsClient.RefreshToken);
            Assert.Equal(2, driver.Shown.Count);
        }
    }
}
