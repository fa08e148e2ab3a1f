/*
 * Drives the Google Analytics source editor through DialogDriver against the shared test data
 * file. Each test builds component metadata from the Stored settings plus its own overrides, opens
 * the editor and plays its steps. It then checks the texts the dialog showed (Shown), the preview
 * table, or the custom properties written back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Pipeline.Host;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Xunit;

namespace GalvaDor.Tests
{
    public class GoogleAnalyticsEditorTests
    {
        /// <summary>
        /// Each entry is split at its first '=' into property name and value. Dimensions and
        /// metrics are lists joined by '|'. A filter row is Name|APIName|operator|expression
        /// followed by ';'.
        /// </summary>
        private static readonly string[] Stored =
        {
            "Username=analyst@example.com", "Password=secret", "Profile=ga:1", "StartDate=2026-01-01", "EndDate=2026-01-31",
            "Dimensions=ga:source|ga:isMobile", "Metrics=ga:visits|ga:timeOnSite", "DimensionsFilter=Country|ga:country|==|France;",
            "MetricsFilter=Visits|ga:visits|>|3;", "DefaultSegments=gaid::-11"
        };

        private static ComponentMetaData100 Component(params string[] settings)
        {
            // The data file is put in place before the component exists, so the editor and the
            // component find it when they read the variable.
            AnalyticsTestData.Use();
            // Overrides come after Stored and Create assigns settings in order, so a later entry
            // wins. For example, "Metrics=" turns the stored metric list into an empty string.
            return ComponentHost.Create(new GoogleAnalyticsSource(), Stored.Concat(settings).ToArray());
        }

        private static string[] Settings(ComponentMetaData100 metaData)
        {
            // Gives Name=Value for each property that has a value, in collection order.
            // Comparisons against this list depend on that order as well as on the values.
            return metaData.CustomPropertyCollection.Cast<IDTSCustomProperty100>().Where(p => p.Value != null).Select(p => p.Name + "=" + p.Value).ToArray();
        }

        [Fact]
        public void OkWritesTheRestoredSettingsBackUnchanged()
        {
            ComponentMetaData100 metaData = Component();
            string[] before = Settings(metaData);
            DialogDriver driver = new DialogDriver();

            Assert.True(driver.Edit(new GoogleAnalyticsSourceUI(), metaData, dialog => DialogDriver.Click(dialog, "btnOK")));
            Assert.Empty(driver.Shown);
            // DimensionsPath and MetricsPath are left out, so only the remaining settings must
            // come back identical and in the same order.
            Assert.Equal(before, Settings(metaData).Where(s => !s.StartsWith("DimensionsPath=") && !s.StartsWith("MetricsPath=")));
        }

        [Fact]
        public void OkWithoutAMetricWritesNothing()
        {
            ComponentMetaData100 metaData = Component("Metrics=");
            DialogDriver driver = new DialogDriver();

            // Edit returns false and the username typed in the dialog never reaches the metadata:
            // with no metric, OK reports errors and writes nothing.
            Assert.False(driver.Edit(new GoogleAnalyticsSourceUI(), metaData, dialog =>
            {
                DialogDriver.Find<TextBox>(dialog, "txtUsername").Text = "someone@example.com";
                DialogDriver.Click(dialog, "btnOK");
            }));
            Assert.Contains("There are configuration errors", driver.Shown.Single());
            Assert.Equal("analyst@example.com", metaData.CustomPropertyCollection["Username"].Value);
        }

        [Fact]
        public void AnInvalidPairIsRefused()
        {
            DialogDriver driver = new DialogDriver();
            // Declared outside the step so the list can still be inspected after the editor has
            // closed.
            CheckedListBox dimensions = null;
            driver.Edit(new GoogleAnalyticsSourceUI(), Component(), dialog =>
            {
                dimensions = DialogDriver.Find<CheckedListBox>(dialog, "clbDimension");
                // Item 8 is ga:pagePath, as the assertion below confirms. Checking it while the
                // stored metric Visits is selected must be undone and reported in a message box.
                dimensions.SetItemChecked(8, true);
                DialogDriver.Click(dialog, "btnCancel");
            });

            Assert.Equal("ga:pagePath", ((System.Data.DataRowView)dimensions.Items[8])["APIName"]);
            Assert.False(dimensions.GetItemChecked(8));
            Assert.Contains("\"Page\" and selected metric \"Visits\" are not valid combinations.", driver.Shown.Single());
        }

        [Fact]
        public void AFilterRowIsStoredAsNameApiNameOperatorExpression()
        {
            ComponentMetaData100 metaData = Component();
            DialogDriver driver = new DialogDriver();

            Assert.True(driver.Edit(new GoogleAnalyticsSourceUI(), metaData, dialog =>
            {
                // The first click has no dimension or expression set, so it only brings up "You
                // must define an expression.". The second click, with Source, =~ and ^goo filled
                // in, appends the row after the stored Country row.
                DialogDriver.Click(dialog, "btnDimensionFilter");
                ComboBox dimension = DialogDriver.Find<ComboBox>(dialog, "cbDimensionFilter");
                dimension.SelectedIndex = dimension.FindStringExact("Source");
                DialogDriver.Find<ComboBox>(dialog, "cbDimensionOperator").Text = "=~";
                DialogDriver.Find<TextBox>(dialog, "txtDimensionFilter").Text = "^goo";
                DialogDriver.Click(dialog, "btnDimensionFilter");
                DialogDriver.Click(dialog, "btnOK");
            }));
            Assert.Contains("You must define an expression.", driver.Shown.Single());
            Assert.Equal("Country|ga:country|==|France;Source|ga:source|=~|^goo;", metaData.CustomPropertyCollection["DimensionsFilter"].Value);
            Assert.Equal("Visits|ga:visits|>|3;", metaData.CustomPropertyCollection["MetricsFilter"].Value);
        }

        [Fact]
        public void TheDimensionsOfACatalogueFileAreShownAndMakeTheColumns()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<GoogleDimensions><Dimensions><ID>1</ID><Name>Hour</Name><APIName>ga:hour</APIName><Description>Hour of the day.</Description>"
                + "<DataType>DT_I4</DataType><Length>0</Length><Precision>0</Precision><Scale>0</Scale></Dimensions></GoogleDimensions>");
            // "DimensionsFilter=" clears the stored Country filter, leaving ga:hour, the one
            // catalogue dimension, as the only dimension setting.
            ComponentMetaData100 metaData = Component("DimensionsPath=" + file, "Dimensions=ga:hour", "DimensionsFilter=");
            DialogDriver driver = new DialogDriver();

            Assert.True(driver.Edit(new GoogleAnalyticsSourceUI(), metaData, dialog => DialogDriver.Click(dialog, "btnOK")));
            Assert.Equal(file, metaData.CustomPropertyCollection["DimensionsPath"].Value);
            Assert.Equal("ga:hour", metaData.CustomPropertyCollection["Dimensions"].Value);
            // A second component instance on the same metadata rebuilds the output columns. The
            // ga:hour column takes DT_I4 from the catalogue file rather than a default type.
            GoogleAnalyticsSource component = new GoogleAnalyticsSource { ComponentMetaData = metaData };
            component.ReinitializeMetaData();
            Assert.Equal(Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType.DT_I4, metaData.OutputCollection[0].OutputColumnCollection["ga:hour"].DataType);
        }

        [Fact]
        public void TestShowsSuccessOnlyWhenTheSignInWorks()
        {
            // Three runs: a wrong stored password, the right one, and the right one changed to
            // wrong in the dialog before Test. For the failing runs only the last shown text is
            // checked, and the success text must appear nowhere.
            DialogDriver wrong = new DialogDriver();
            wrong.Edit(new GoogleAnalyticsSourceUI(), Component("Password=wrong"), dialog => DialogDriver.Click(dialog, "btnTest"));
            DialogDriver right = new DialogDriver();
            right.Edit(new GoogleAnalyticsSourceUI(), Component(), dialog => DialogDriver.Click(dialog, "btnTest"));
            DialogDriver changed = new DialogDriver();
            changed.Edit(new GoogleAnalyticsSourceUI(), Component(), dialog =>
            {
                DialogDriver.Find<TextBox>(dialog, "txtPassword").Text = "wrong";
                DialogDriver.Click(dialog, "btnTest");
            });

            Assert.Equal("Connection could not be established!", wrong.Shown.Last());
            Assert.DoesNotContain("Connection is successful!", wrong.Shown);
            Assert.Equal(new[] { "Connection is successful!" }, right.Shown);
            Assert.Equal("Connection could not be established!", changed.Shown.Last());
            Assert.DoesNotContain("Connection is successful!", changed.Shown);
        }

        [Fact]
        public void PreviewShowsTheRowsOfTheQuery()
        {
            DialogDriver driver = new DialogDriver();
            // Both filters are emptied, so the preview lists the profile-1 rows in the stored date
            // range without filtering. Its first row matches the first data row, with every value
            // kept as text.
            driver.Edit(new GoogleAnalyticsSourceUI(), Component("DimensionsFilter=", "MetricsFilter="), dialog =>
            {
                DialogDriver.Click(dialog, "btnPreview");
                DialogDriver.Click(dialog, "btnCancel");
            });

            System.Data.DataTable shown = driver.Preview;
            Assert.Equal(new[] { "ga:source", "ga:isMobile", "ga:visits", "ga:timeOnSite" }, shown.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new object[] { "google", "Yes", "3", "1.5" }, shown.Rows[0].ItemArray);

            driver = new DialogDriver();
            driver.Edit(new GoogleAnalyticsSourceUI(), Component("Password=wrong"), dialog =>
            {
                DialogDriver.Click(dialog, "btnPreview");
                DialogDriver.Click(dialog, "btnCancel");
            });
            // With a wrong password the preview fails, and the last window shown carries the
            // exception's type name.
            Assert.Contains("AuthenticationException", driver.Shown.Last());
        }
    }
}
