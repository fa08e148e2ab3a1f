/*
 * Edits the custom properties of an SSIS data flow component that reads Google Analytics data,
 * through a modal form built on the designer layout. On load it reads the stored properties from
 * the component metadata. When a refresh token is stored, it signs in through
 * GoogleAnalyticsClient and restores the account, web property and profile combo boxes, which fill
 * one another in a cascade. It loads the dimension and metric catalogs into checked lists, from
 * XML files or the built-in catalogs, and restores the checks, dates, filters and segment. Preview
 * builds a Data.Ga.Get request from the current selections and shows the rows in FrmPreview, and
 * OK writes every selection back to the metadata. Dimensions and metrics travel as pipe-separated
 * API names, and filters as semicolon-separated rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Google.Apis.Analytics.v3;

namespace GalvaDor
{
    public partial class FrmGoogleAnalyticsSource : Form
    {
        /// <summary>
        /// Row cap used both as the preview request's MaxResults and as FrmPreview.NumberToPreview.
        /// numPreview limits it to 1 through 1000, so the conversion from decimal always fits an
        /// int.
        /// </summary>
        public int MaxPreviewRows
        {
            get { return Convert.ToInt32(numPreview.Value); }
        }

        #region private properties

        /// <summary>
        /// Returns the Id of the selected profile, or null when nothing is selected, because the
        /// null SelectedValue throws and the catch turns that into null. btnOK_Click treats null as
        /// a configuration error. The setter only selects something once cbProfile has been bound
        /// by the account and web property cascade.
        /// </summary>
        private string ProfileId
        {
            get
            {
                try
                {
                    return cbProfile.SelectedValue.ToString();
                }
                catch
                {
                    return null;
                }

            }
            set
            {
                _profileId = value;
                cbProfile.SelectedValue = _profileId;
            }
        }

        /// <summary>
        /// Same pattern as ProfileId, for the account combo. Its value is the account Id column
        /// chosen as ValueMember in Login.
        /// </summary>
        private string Account
        {
            get
            {
                try
                {
                    return cbAccount.SelectedValue.ToString();
                }
                catch
                {
                    return null;
                }

            }
            set
            {
                _account = value;
                cbAccount.SelectedValue = _account;
            }
        }

        /// <summary>
        /// Same pattern as ProfileId, for the web property combo, which
        /// cbAccount_SelectedValueChanged binds.
        /// </summary>
        private string WebProperty
        {
            get
            {
                try
                {
                    return cbWebProperty.SelectedValue.ToString();
                }
                catch
                {
                    return null;
                }

            }
            set
            {
                _webProperty = value;
                cbWebProperty.SelectedValue = _webProperty;
            }
        }
        private string StartDate
        {
            get
            {
                // yyyy-MM-dd is both the date form sent to the API and the form stored in the
                // component. The setter parses it back into the picker.
                _startDate = dtpStartDate.Value.ToString("yyyy-MM-dd");

                return _startDate;
            }
            // DateTime.Parse reads the stored yyyy-MM-dd text. A date before the picker's MinDate,
            // 2005-01-01, makes the assignment throw, which the Load handler's catch reports.
            set
            {
                _startDate = value;
                dtpStartDate.Value = DateTime.Parse(value);
            }
        }

        private string EndDate
        {
            get
            {
                _endDate = dtpEndDate.Value.ToString("yyyy-MM-dd");

                return _endDate;
            }
            set
            {
                dtpEndDate.Value = DateTime.Parse(value);
                _endDate = value;
            }
        }

        /// <summary>
        /// Joins the API names (ValueMember) of the checked dimensions with '|'. For example,
        /// checking ga:date and ga:source gives "ga:date|ga:source". With nothing checked the
        /// result stays null rather than empty, which is how Preview and OK detect a missing
        /// selection.
        /// </summary>
        private string Dimensions
        {
            get
            {

                // Starting from null works because concatenating null with a string yields just
                // the string, so a single check gives "ga:date" with no separator.
                string dim = null;
                int i = 0;
                foreach (DataRowView dv in clbDimension.CheckedItems)
                {
                    i++;
                    dim += dv[clbDimension.ValueMember].ToString();
                    // i counts the items already appended, so the separator goes only between
                    // items: after the last one i equals Count and no trailing '|' is added.
                    if (i < clbDimension.CheckedItems.Count)
                        dim += "|";
                }
                _dimensions = dim;

                return _dimensions;
            }
            set
            {
                // Each name in the stored pipe list is matched against the APIName of every
                // catalog item. Names that are not in the current catalog are silently skipped, so
                // this must run after BuildDimensions has bound the list.
                string[] dim = value.Split('|');
                int i = 0;
                // indexes is sized by the number of requested names, and j counts the matches
                // found, in list order.
                int[] indexes = new int[dim.Length];
                int j = 0;

                foreach (DataRowView dr in clbDimension.Items)
                {
                    for (int k = 0; k <= dim.Length - 1; k++)
                    {
                        if (dr[clbDimension.ValueMember].ToString() == dim[k])
                        {
                            indexes[j] = i;
                            j++;
                        }
                    }
                    i++;
                }

                for (int k = 0; k <= j - 1; k++)
                {
                    // Checking raises clbDimension_ItemCheck, so each restored dimension is
                    // validated against the metrics already checked. Load restores dimensions
                    // before metrics, so no metrics are checked at that point.
                    clbDimension.SetItemChecked(indexes[k], true);
                }
            }
        }

        private string Metrics
        {
            // Same joining rule as Dimensions, over clbMetrics. For example,
            // "ga:sessions|ga:users" results, or null when no metric is checked.
            get
            {
                string met = null;
                int i = 0;
                foreach (DataRowView dv in clbMetrics.CheckedItems)
                {
                    i++;
                    met += dv[clbMetrics.ValueMember].ToString();
                    if (i < clbMetrics.CheckedItems.Count)
                        met += "|";
                }
                _metrics = met;


                return _metrics;
            }
            set
            {
                // Mirrors the Dimensions setter. Each restored check raises clbMetrics_ItemCheck,
                // which validates the metric against the dimensions already checked.
                string[] met = value.Split('|');
                int i = 0;
                int[] indexes = new int[met.Length];
                int j = 0;
                foreach (DataRowView dr in clbMetrics.Items)
                {
                    for (int k = 0; k <= met.Length - 1; k++)
                    {
                        if (dr[clbMetrics.ValueMember].ToString() == met[k])
                        {
                            indexes[j] = i;
                            j++;
                        }
                    }
                    i++;
                }

                for (int k = 0; k <= j - 1; k++)
                {
                    clbMetrics.SetItemChecked(indexes[k], true);
                }
            }
        }

        private string DefaultSegments
        {
            // Reads the ID of the selected segment. When nothing is selected the exception is
            // swallowed and the last value read is returned, initially null.
            get
            {
                try
                {
                    _defaultSegments = clbDefaultSegments.SelectedValue.ToString();
                }
                catch { }
                return _defaultSegments;
            }
            // Selects the segment whose ID matches, falling back to "gaid::-1" when null. Any
            // binding error is ignored. The setter does not touch _defaultSegments, so the getter
            // only reflects what the list actually selects.
            set
            {
                try
                {
                    clbDefaultSegments.SelectedValue = value ?? "gaid::-1";
                }
                catch { }
            }
        }

        /// <summary>
        /// Null means the built-in catalog is used, so GoogleDimensions receives null from
        /// BuildDimensions.
        /// </summary>
        private string DimensionsPath
        {
            get
            {
                return _dimensionsPath;
            }
            set
            {
                // Empty input and the embedded-resource placeholder text both map to null, so the
                // placeholder shown in the textbox is never taken as a file name.
                if (string.IsNullOrEmpty(value) || value == Properties.Resources.Embedded_Resource_)
                {
                    _dimensionsPath = null;
                }
                else
                {
                    _dimensionsPath = value;
                }

                // The textbox always shows either the chosen path or the placeholder, never an
                // empty box.
                txtDimensionsPath.Text = string.IsNullOrEmpty(_dimensionsPath)
                    ? Properties.Resources.Embedded_Resource_
                    : value;
            }
        }

        /// <summary>
        /// Same null-or-placeholder rule as DimensionsPath, for the metrics catalog file.
        /// </summary>
        private string MetricsPath
        {
            get
            {
                return _metricsPath;
            }
            set
            {
                if (string.IsNullOrEmpty(value) || value == Properties.Resources.Embedded_Resource_)
                {
                    _metricsPath = null;
                }
                else
                {
                    _metricsPath = value;
                }

                txtMetricsPath.Text = string.IsNullOrEmpty(_metricsPath)
                    ? Properties.Resources.Embedded_Resource_
                    : value;
            }
        }

        #endregion

        #region private fields

        /// <summary>
        /// Backing values for the properties above. The getters of the control-backed properties
        /// read the controls and do not return these fields.
        /// </summary>
        private string _profileId;
        private string _account;
        private string _webProperty;
        private string _startDate;
        private string _endDate;
        private string _dimensions;
        private string _metrics;
        private string _defaultSegments;

        private string _dimensionsPath;
        private string _metricsPath;

        /// <summary>
        /// Taken from _auth.Service on every preview, so it follows the current sign-in.
        /// </summary>
        private AnalyticsService _service;
        /// <summary>
        /// The metric catalog bound to clbMetrics; it supplies the descriptions shown under the
        /// list.
        /// </summary>
        private GoogleMetrics _gaMet;
        /// <summary>
        /// The dimension catalog bound to clbDimension. It also answers InvalidMetrics for both
        /// ItemCheck handlers.
        /// </summary>
        private GoogleDimensions _gaDim;
        /// <summary>
        /// The metadata of the component being edited. Its custom properties are read on Load and
        /// written only on OK.
        /// </summary>
        private readonly IDTSComponentMetaData100 _dtsComponentMetadata;
        /// <summary>
        /// Client timeout in seconds, 120 unless the TimeOut property overrides it on Load. Login
        /// turns it into a TimeSpan.
        /// </summary>
        private int _timeOut = 120;
        /// <summary>
        /// True only after a successful Login and false after sign-out. It gates the account, web
        /// property and profile cascade and the segment loading.
        /// </summary>
        private bool _login;
        /// <summary>
        /// Loaded from metadata, replaced after each successful sign-in, cleared on sign-out and
        /// written back on OK.
        /// </summary>
        private string _refreshToken;

        /// <summary>
        /// Null before any sign-in and after sign-out; a new client replaces it on every Login.
        /// </summary>
        private GoogleAnalyticsClient _auth;
        #endregion

        public FrmGoogleAnalyticsSource(IDTSComponentMetaData100 dtsComponentMetadata)
        {
            // Nothing is read from the metadata here; all loading waits for the Load event, after
            // the controls exist.
            InitializeComponent();

            _dtsComponentMetadata = dtsComponentMetadata;
        }

        private void btnSignIn_Click(object sender, EventArgs e)
        {
            // Signs in using whatever refresh token is currently held, which is null after a
            // sign-out or on a component with no stored token.
            Login();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Both getters return null when their list has no checks, which leads to the
            // information message below.
            if ((Metrics != null) && (Dimensions != null))
            {
                try
                {
                    // Signed out, or with no profile to select, building the request throws and is
                    // shown like a failed query.
                    _service = _auth.Service;

                    // The profile row is read by SelectedIndex. With no profile selected, the
                    // index is -1 and the cast throws into the catch below.
                    DataRowView row = (DataRowView)cbProfile.Items[cbProfile.SelectedIndex];

                    // The profile Id gets the "ga:" prefix, and the pipe lists become comma lists.
                    // For example, "ga:sessions|ga:users" is sent as "ga:sessions,ga:users".
                    var req = _service.Data.Ga.Get(string.Format("ga:{0}", row["Id"]), dtpStartDate.Value.ToString("yyyy-MM-dd"), dtpEndDate.Value.ToString("yyyy-MM-dd"), Metrics.Replace("|", ","));
                    req.Dimensions = Dimensions.Replace("|", ",");

                    // The segment is sent only when one is selected in the Segments tab.
                    if (!string.IsNullOrEmpty(DefaultSegments))
                        req.Segment = DefaultSegments.Replace("|", ",");

                    // The filter is set when the dimension or the metric filters, or both, are
                    // non-empty.
                    if ((!string.IsNullOrEmpty(GetDimensionsFilter(false))) || (!string.IsNullOrEmpty(GetMetricsFilter(false))))
                    {
                        // Both parts use the request form (cpc false), with rows joined by
                        // semicolons, and GoogleAnalytics.FilterCombine merges them into a single
                        // filter string.
                        req.Filters = GoogleAnalytics.FilterCombine(GetDimensionsFilter(false), GetMetricsFilter(false));
                    }

                    req.MaxResults = MaxPreviewRows;
                    req.CreateRequest();

                    // DataTypes.GaDataToDataTable turns the API response into a DataTable for the
                    // preview grid, and the same row cap is passed on to the preview form.
                    var frm = new FrmPreview {DtgaData = DataTypes.GaDataToDataTable(req.Execute()), NumberToPreview = MaxPreviewRows};
                    frm.ShowDialog();
                }
                catch (Exception exception)
                {
                    // Any failure, from building the request to executing it, is shown with its
                    // full exception text, and the form stays open.
                    var pFrm = new FrmCustomError {PErrorText = exception.ToString()};
                    pFrm.ShowDialog();
                }


            }
            else
            {
                MessageBox.Show(Properties.Resources.Please_specify_at_least_one_Metric_and_one_Dimension_,
                                Properties.Resources.SSIS_Google_Analytics_Source, MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // The metadata is left unchanged. Closing a modal form this way ends it with
            // DialogResult.Cancel.
            Close();
        }

        #region functions

        /// <summary>
        /// Signs in with the stored refresh token and then restores account, web property and
        /// profile in that order. Each setter selects from a list that the previous selection's
        /// SelectedValueChanged handler has just filled. It returns the number of retries used.
        /// </summary>
        int LoaderLogin(int attempts = 0)
        {
            try
            {
                if (_dtsComponentMetadata.CustomPropertyCollection["RefreshToken"].Value != null)
                {
                    _refreshToken = _dtsComponentMetadata.CustomPropertyCollection["RefreshToken"].Value.ToString();
                    Login();

                    if (_login)
                    {
                        if (_dtsComponentMetadata.CustomPropertyCollection["Account"].Value != null)
                        {
                            Account = _dtsComponentMetadata.CustomPropertyCollection["Account"].Value.ToString();
                        }
                        if (_dtsComponentMetadata.CustomPropertyCollection["WebProperty"].Value != null)
                        {
                            WebProperty = _dtsComponentMetadata.CustomPropertyCollection["WebProperty"].Value.ToString();
                        }
                        if (_dtsComponentMetadata.CustomPropertyCollection["ProfileId"].Value != null)
                        {
                            ProfileId = _dtsComponentMetadata.CustomPropertyCollection["ProfileId"].Value.ToString();
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                // Login reports its own errors, so exceptions here come from the account and
                // profile cascade. Only the rate-limit text triggers a retry; any other exception
                // returns the current attempt count.
                if (ex.ToString().Contains("User Rate Limit Exceeded. [403]"))
                {
                    System.Threading.Thread.Sleep(1000);
                    if (attempts < 3)
                    {
                        // Trace: calls with attempts 0, 1 and 2 each fail, sleep one second and
                        // recurse. The call with 3 fails, sleeps and returns 3, which Load treats
                        // as a failure. That makes four tries in total.
                        return LoaderLogin(attempts + 1);
                    }
                }
            }

            return attempts;

        }

        private void BuildDimensions()
        {
            // A new catalog is loaded from DimensionsPath, or the built-in one when the path is
            // null.
            _gaDim = new GoogleDimensions(DimensionsPath);

            // Rebinding replaces every list item, so checks made before the rebuild are not kept.
            clbDimension.DataSource = _gaDim.Dimensions;
            clbDimension.DisplayMember = "Name";
            // APIName is the value that the Dimensions property joins and that the filters store
            // as their Tag.
            clbDimension.ValueMember = "APIName";
        }

        private void BuildMetrics()
        {
            // Same as BuildDimensions, for metrics. Rebinding clears the metric checks.
            _gaMet = new GoogleMetrics(MetricsPath);

            clbMetrics.DataSource = _gaMet.Metrics;
            clbMetrics.DisplayMember = "Name";
            clbMetrics.ValueMember = "APIName";
        }

        #endregion

        #region events

        /// <summary>
        /// The order matters here. The timeout is read before signing in because Login uses it. The
        /// catalogs are built before the Dimensions and Metrics setters, which look up existing
        /// items. Dimensions are restored before metrics, and the filter combos are rebuilt last,
        /// from the restored checks.
        /// </summary>
        private void frmGoogleAnalyticsSource_Load(object sender, EventArgs e)
        {
            if (_dtsComponentMetadata.CustomPropertyCollection["TimeOut"].Value != null)
            {
                // The value is in seconds and is converted to a 16-bit integer before being
                // stored.
                _timeOut = Convert.ToInt16(_dtsComponentMetadata.CustomPropertyCollection["TimeOut"].Value);
            }

            try
            {
                // LoaderLogin always runs, as the left operand. The error is shown only when a
                // refresh token was stored, so a component that has never signed in opens without
                // a message.
                if ((LoaderLogin() >= 3 || _login == false) && _dtsComponentMetadata.CustomPropertyCollection["RefreshToken"].Value != null)
                {
                    MessageBox.Show(Properties.Resources.It_was_not_possible_to_log_on_to_the_system_,
                                    Properties.Resources.SSIS_Google_Analytics_Source, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }

                if (_dtsComponentMetadata.CustomPropertyCollection["DimensionsPath"].Value != null)
                {
                    DimensionsPath = _dtsComponentMetadata.CustomPropertyCollection["DimensionsPath"].Value.ToString();
                    // A stored path that no longer exists is reported and replaced by null, so the
                    // built-in catalog is used instead.
                    if (!System.IO.File.Exists(DimensionsPath))
                    {
                        MessageBox.Show(Properties.Resources.The_specified_Dimension_file_does_not_exist_,
                                        Properties.Resources.SSIS_Google_Analytics_Source, MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        DimensionsPath = null;

                    }
                }
                BuildDimensions();

                if (_dtsComponentMetadata.CustomPropertyCollection["MetricsPath"].Value != null)
                {
                    MetricsPath = _dtsComponentMetadata.CustomPropertyCollection["MetricsPath"].Value.ToString();

                    if (!System.IO.File.Exists(MetricsPath))
                    {
                        MessageBox.Show(Properties.Resources.The_specified_Metrics_file_does_not_exist_,
                                        Properties.Resources.SSIS_Google_Analytics_Source, MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        MetricsPath = null;

                    }
                }
                BuildMetrics();


                if (_dtsComponentMetadata.CustomPropertyCollection["StartDate"].Value != null)
                {
                    StartDate = _dtsComponentMetadata.CustomPropertyCollection["StartDate"].Value.ToString();
                }

                if (_dtsComponentMetadata.CustomPropertyCollection["EndDate"].Value != null)
                {
                    EndDate = _dtsComponentMetadata.CustomPropertyCollection["EndDate"].Value.ToString();
                }

                if (_dtsComponentMetadata.CustomPropertyCollection["Dimensions"].Value != null)
                {
                    Dimensions = _dtsComponentMetadata.CustomPropertyCollection["Dimensions"].Value.ToString();
                }

                if (_dtsComponentMetadata.CustomPropertyCollection["DimensionsFilter"].Value != null)
                {
                    // The stored value is in storage form, Name|APIName|Operator|Expression rows
                    // ending in ';', which SetDimensionFilter parses.
                    SetDimensionFilter(_dtsComponentMetadata.CustomPropertyCollection["DimensionsFilter"].Value.ToString());
                }

                if (_dtsComponentMetadata.CustomPropertyCollection["Metrics"].Value != null)
                {
                    Metrics = _dtsComponentMetadata.CustomPropertyCollection["Metrics"].Value.ToString();
                }

                if (_dtsComponentMetadata.CustomPropertyCollection["MetricsFilter"].Value != null)
                {
                    SetMetricsFilter(_dtsComponentMetadata.CustomPropertyCollection["MetricsFilter"].Value.ToString());
                }

                if (_dtsComponentMetadata.CustomPropertyCollection["DefaultSegments"].Value != null)
                {
                    DefaultSegments = _dtsComponentMetadata.CustomPropertyCollection["DefaultSegments"].Value.ToString();
                }

                // These rebuild the filter combos from the checks just restored, so filters can be
                // added only for checked items.
                SetCbMetricsFilter();
                SetCbDimensionFilter();


            }
            catch (Exception ex)
            {
                var pFrm = new FrmCustomError { PErrorText = ex.ToString() };
                pFrm.ShowDialog();
            }

        }

        private void clbDimension_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also refreshes the filter combo, because SelectedIndexChanged runs after a
            // click has updated the check state.
            SetCbDimensionFilter();
            var dv = (DataRowView)clbDimension.SelectedItem;

            // The description is looked up in the current catalog by the selected item's API name.
            txtDimDescription.Text = _gaDim.GetDescription(dv["APIName"].ToString());
        }

        private void clbMetrics_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetCbMetricsFilter();
            var dv = (DataRowView)clbMetrics.SelectedItem;
            txtMetDescription.Text = _gaMet.GetDescription(dv["APIName"].ToString());
        }

        private void SetCbMetricsFilter()
        {
            // A fresh two-column Name/APIName table is built from the checked metrics and bound to
            // the combo, which therefore offers only checked metrics for filtering.
            var dt = new DataTable("MetricsFilter");
            var name = new DataColumn {ColumnName = "Name", DataType = Type.GetType("System.String")};
            dt.Columns.Add(name);
            var apiName = new DataColumn { ColumnName = "APIName", DataType = Type.GetType("System.String") };
            dt.Columns.Add(apiName);

            foreach (DataRowView dv in clbMetrics.CheckedItems)
            {

                DataRow dw = dt.NewRow();
                dw[0] = dv[clbMetrics.DisplayMember].ToString();
                dw[1] = dv[clbMetrics.ValueMember].ToString();
                dt.Rows.Add(dw);
            }

            cbMetricsFilter.DataSource = dt;
            cbMetricsFilter.DisplayMember = "Name";
            cbMetricsFilter.ValueMember = "APIName";

        }

        private void SetCbDimensionFilter()
        {
            // Same as SetCbMetricsFilter, from the checked dimensions.
            var dt = new DataTable("DimensionFilter");
            var name = new DataColumn { ColumnName = "Name", DataType = Type.GetType("System.String") };
            dt.Columns.Add(name);
            var apiName = new DataColumn { ColumnName = "APIName", DataType = Type.GetType("System.String") };
            dt.Columns.Add(apiName);

            foreach (DataRowView dv in clbDimension.CheckedItems)
            {

                DataRow dw = dt.NewRow();
                dw[0] = dv[clbDimension.DisplayMember].ToString();
                dw[1] = dv[clbDimension.ValueMember].ToString();
                dt.Rows.Add(dw);
            }

            cbDimensionFilter.DataSource = dt;
            cbDimensionFilter.DisplayMember = "Name";
            cbDimensionFilter.ValueMember = "APIName";
        }
        #region dimension filter
        private void btnDimensionFilter_Click(object sender, EventArgs e)
        {
            // An empty expression is rejected. Otherwise the row keeps the display name, the API
            // name as a Tag, the operator text and the expression.
            if (string.IsNullOrEmpty(txtDimensionFilter.Text))
            {
                MessageBox.Show(Properties.Resources.You_must_define_an_expression_,
                    Properties.Resources.Metrics_Filter,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            else
                dgvDimensionsFilter.Rows.Add(FilterRow(cbDimensionFilter.Text, cbDimensionFilter.SelectedValue.ToString(), cbDimensionOperator.Text, txtDimensionFilter.Text));
        }
        #endregion

        #region metrics filter
        private void btnAddMetricsFilter_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtMetricsFilter.Text))
            {
                MessageBox.Show(Properties.Resources.You_must_define_an_expression_, Properties.Resources.Metrics_Filter,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                dgvMetricsFilter.Rows.Add(FilterRow(cbMetricsFilter.Text, cbMetricsFilter.SelectedValue.ToString(),
                                                    cbMetricsOperator.Text, txtMetricsFilter.Text));
        }
        #endregion
        #region dataviews
        private void dgvMetricsFilter_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The handler continues only for a click on the Delete button column in a data row;
            // header clicks have RowIndex -1 and return.
            if (dgvMetricsFilter.Columns["MetricsFilterDelete"] != null && (e.RowIndex < 0 || e.ColumnIndex != dgvMetricsFilter.Columns["MetricsFilterDelete"].Index))
                return;

            dgvMetricsFilter.Rows.RemoveAt(e.RowIndex);
        }

        private void dgvDimensionsFilter_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same guard as the metrics grid, for its Delete column.
            if (dgvDimensionsFilter.Columns["Delete"] != null && (e.RowIndex < 0 || e.ColumnIndex != dgvDimensionsFilter.Columns["Delete"].Index))
                return;

            dgvDimensionsFilter.Rows.RemoveAt(e.RowIndex);
        }
        #endregion
        private void clbDimension_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Only a pending check is validated, and unchecking is always allowed. The first
            // metric that _gaDim reports as an invalid combination cancels the check by setting
            // NewValue back to Unchecked.
            if (e.NewValue == CheckState.Checked)
            {
                var dvDim = (DataRowView)clbDimension.Items[e.Index];
                foreach (DataRowView dvMet in clbMetrics.CheckedItems)
                {
                    if (_gaDim.InvalidMetrics(dvDim["APIName"].ToString(), dvMet[clbMetrics.ValueMember].ToString()))
                    {
                        MessageBox.Show(string.Format("The selected dimension \"{0}\" and selected metric \"{1}\" are not valid combinations.", dvDim["Name"], dvMet[clbMetrics.DisplayMember]), Properties.Resources.SSIS_Google_Analytics_Source,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.NewValue = CheckState.Unchecked;
                        break;
                    }
                }
            }
            // ItemCheck fires before the check state changes, so CheckedItems here still holds the
            // previous state. The SelectedIndexChanged handler runs afterwards and rebuilds the
            // combo again.
            SetCbDimensionFilter();
        }

        private void clbMetrics_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Mirrors clbDimension_ItemCheck from the metric side, still asking the dimension
            // catalog whether each checked dimension and the new metric may be combined.
            if (e.NewValue == CheckState.Checked)
            {
                var dvMet = (DataRowView)clbMetrics.Items[e.Index];
                foreach (DataRowView dvDim in clbDimension.CheckedItems)
                {


                    if (_gaDim.InvalidMetrics(dvDim[clbDimension.ValueMember].ToString(), dvMet["APIName"].ToString()))
                    {
                        MessageBox.Show(string.Format("The selected dimension \"{0}\" and selected metric \"{1}\" are not valid combinations.", dvDim[clbDimension.DisplayMember], dvMet["Name"]), Properties.Resources.SSIS_Google_Analytics_Source,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.NewValue = CheckState.Unchecked;
                        break;
                    }

                }
            }
            SetCbMetricsFilter();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

            // A missing metric, dimension or profile triggers a warning. Choosing Cancel closes
            // the form with Cancel, while choosing OK leaves the form open with nothing saved, so
            // the settings can be corrected.
            if ((Metrics == null) || (Dimensions == null) || (ProfileId == null))
            {
                if (MessageBox.Show(Properties.Resources.There_are_configuration_errors_,
                                    Properties.Resources.SSIS_Google_Analytics_Source,
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) ==
                    DialogResult.Cancel)
                {
                    DialogResult = DialogResult.Cancel;
                }


            }
            else
            {
                _dtsComponentMetadata.CustomPropertyCollection["ProfileId"].Value = ProfileId;

                _dtsComponentMetadata.CustomPropertyCollection["Account"].Value = Account;
                _dtsComponentMetadata.CustomPropertyCollection["WebProperty"].Value = WebProperty;

                _dtsComponentMetadata.CustomPropertyCollection["Dimensions"].Value = Dimensions;
                _dtsComponentMetadata.CustomPropertyCollection["Metrics"].Value = Metrics;
                _dtsComponentMetadata.CustomPropertyCollection["DefaultSegments"].Value = DefaultSegments;

                _dtsComponentMetadata.CustomPropertyCollection["StartDate"].Value = StartDate;
                _dtsComponentMetadata.CustomPropertyCollection["EndDate"].Value = EndDate;
                // Filters are saved in storage form (cpc true), which keeps the display names and
                // lets Load rebuild the grid rows.
                _dtsComponentMetadata.CustomPropertyCollection["MetricsFilter"].Value = GetMetricsFilter(true);
                _dtsComponentMetadata.CustomPropertyCollection["DimensionsFilter"].Value = GetDimensionsFilter(true);
                _dtsComponentMetadata.CustomPropertyCollection["DimensionsPath"].Value = DimensionsPath;
                _dtsComponentMetadata.CustomPropertyCollection["MetricsPath"].Value = MetricsPath;
                // The refresh token is stored so that the next opening of the form signs in
                // without prompting.
                _dtsComponentMetadata.CustomPropertyCollection["RefreshToken"].Value = _refreshToken;

                // Setting DialogResult on the modal form closes it and reports OK to the caller.
                DialogResult = DialogResult.OK;
            }
        }

        private void cbbProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each profile change reloads the segment list, but only while signed in.
            if (_login)
                GetSegemnts();
        }

        private void btnOpenDimensions_Click(object sender, EventArgs e)
        {
            if (ofdDimensions.ShowDialog() == DialogResult.OK)
            {
                // The chosen file becomes the catalog source and the list is rebuilt, which drops
                // the current dimension checks.
                DimensionsPath = ofdDimensions.FileName;
                BuildDimensions();
            }
        }

        private void btnOpenMetrics_Click(object sender, EventArgs e)
        {
            if (ofdMetrics.ShowDialog() == DialogResult.OK)
            {
                MetricsPath = ofdMetrics.FileName;
                BuildMetrics();
            }
        }

        private void txtDimensionsPath_Leave(object sender, EventArgs e)
        {
            // Leaving an empty box reverts to the built-in catalog. Any other text is taken as a
            // path, and the placeholder text itself maps back to null in the setter. The list is
            // rebuilt on every leave, even when the text did not change.
            if (string.IsNullOrEmpty(txtDimensionsPath.Text))
            {
                DimensionsPath = null;
                txtDimensionsPath.Text = Properties.Resources.Embedded_Resource_;
            }
            else
                DimensionsPath = txtDimensionsPath.Text;

            BuildDimensions();
        }

        private void txtMetricsPath_Leave(object sender, EventArgs e)
        {
            // Same handling as txtDimensionsPath_Leave, for the metrics catalog.
            if (string.IsNullOrEmpty(txtMetricsPath.Text))
            {
                MetricsPath = null;
                txtMetricsPath.Text = Properties.Resources.Embedded_Resource_;
            }
            else
                MetricsPath = txtMetricsPath.Text;

            BuildMetrics();
        }

        private void btnSignOut_Click(object sender, EventArgs e)
        {
            // Logout runs on the existing client before the reference is dropped; the client,
            // token and login flag are then all cleared together.
            _auth.Logout();
            txtAccessToken.Text = string.Empty;
            txtExpires.Text = string.Empty;
            _refreshToken = null;
            _auth = null;
            _login = false;

            // The cascade combos keep their items but are disabled, and their handlers stop
            // reacting because _login is false.
            cbAccount.Enabled = _login;
            cbWebProperty.Enabled = _login;
            cbProfile.Enabled = _login;

            clbDefaultSegments.DataSource = null;

        }

        private void cbAccount_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_login)
            {
                // The account row is read by SelectedIndex, and its Id selects which web
                // properties are fetched.
                DataRowView dv = (DataRowView)cbAccount.Items[cbAccount.SelectedIndex];
                // Binding a new list normally selects its first web property, which raises
                // cbWebProperty_SelectedValueChanged and loads the profiles in turn.
                cbWebProperty.DataSource = _auth.GetWebProperties(dv["Id"].ToString());
                cbWebProperty.DisplayMember = "SSISName";
                cbWebProperty.ValueMember = "Id";
            }
        }

        private void cbWebProperty_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_login)
            {
                DataRowView dvAccount = (DataRowView)cbAccount.Items[cbAccount.SelectedIndex];
                DataRowView dvWebProperty = (DataRowView)cbWebProperty.Items[cbWebProperty.SelectedIndex];

                // Profiles are fetched with both the account Id and the web property Id.
                cbProfile.DataSource = _auth.GetProfiles(dvAccount["Id"].ToString(),
                                                                dvWebProperty["Id"].ToString());

                cbProfile.DisplayMember = "SSISName";
                cbProfile.ValueMember = "Id";
            }
        }
        #endregion

        #region privat functions

        void GetSegemnts()
        {
            try
            {
                // The segment list is fetched through the management API of the current client.
                // Any failure, including being signed out, is shown with a message asking for a
                // valid account.
                var segments = _auth.Service.Management.Segments.List().Execute();

                var dt = new DataTable("Profile");

                var name = new DataColumn { ColumnName = "Name", DataType = Type.GetType("System.String") };
                dt.Columns.Add(name);
                var id = new DataColumn {ColumnName = "ID", DataType = Type.GetType("System.String")};
                dt.Columns.Add(id);


                // Each segment becomes a Name/ID row; ID is the value DefaultSegments returns and
                // the request sends as its segment.
                foreach (Google.Apis.Analytics.v3.Data.Segment tmpSegment in segments.Items)
                {
                    DataRow dr = dt.NewRow();
                    dr[0] = tmpSegment.Name;
                    dr[1] = tmpSegment.SegmentId;
                    dt.Rows.Add(dr);
                }



                SetSegment(dt);
            }
            catch (Exception ex)
            {
                var frm = new FrmCustomError
                {PErrorText = Properties.Resources.Please_connect_to_a_valid_account_ + ex};
                frm.ShowDialog();

            }

        }

        void SetSegment(DataTable segment)
        {
            try
            {
                // Binding errors are swallowed, so a failed bind leaves the list as it was without
                // a message.
                clbDefaultSegments.DataSource = segment;
                clbDefaultSegments.ValueMember = "ID";
                clbDefaultSegments.DisplayMember = "Name";
                clbDefaultSegments.Sorted = true;

            }
            catch (Exception)
            {
            }
        }

        DataGridViewRow FilterRow(string name, string apiName, string filterOperator, string filterExpression)
        {
            // Only three cells are built. The Tag of the name cell carries the API name used in
            // requests, while its Value holds the display name shown to the user.
            var dr = new DataGridViewRow();
            var dgName = new DataGridViewTextBoxCell();
            var dgvFilterOperator = new DataGridViewTextBoxCell();
            var dgvFilterExpression = new DataGridViewTextBoxCell();

            dgName.Value = name;
            dgName.Tag = apiName;
            dgvFilterOperator.Value = filterOperator;
            dgvFilterExpression.Value = filterExpression;
            dr.Cells.Add(dgName);
            dr.Cells.Add(dgvFilterOperator);
            dr.Cells.Add(dgvFilterExpression);

            return dr;
        }

        string GetDimensionsFilter(bool cpc)
        {
            var rStr = "";
            int i = 0;
            foreach (DataGridViewRow dR in dgvDimensionsFilter.Rows)
            {
                if (cpc == false)
                {
                    if (i > 0) rStr += ";";
                    rStr += dR.Cells["Dimension"].Tag.ToString() + dR.Cells["Operator"].Value + dR.Cells["Expression"].Value;
                }
                else
                    rStr += dR.Cells["Dimension"].Value + "|" + dR.Cells["Dimension"].Tag + "|" + dR.Cells["Operator"].Value + "|" + dR.Cells["Expression"].Value + ";";

                i++;
            }

            return rStr;
        }

        private void SetDimensionFilter(string filter)
        {
            //split by semicolon
            string[] split = filter.Split(';');

            //create rows
            for (int i = 0; i <= split.Length - 2; i++)
            {
                string[] values = split[i].Split('|');
                // A piece must have exactly four fields. Others are reported and skipped, so an
                // expression must contain neither '|' nor ';' to survive saving and reloading.
                if (values.Length != 4)
                    MessageBox.Show(Properties.Resources.Invalid_parameters_were_passed_);
                else
                {
                    dgvDimensionsFilter.Rows.Add(FilterRow(values[0], values[1], values[2], values[3]));
                }
            }

        }

        private void SetMetricsFilter(string filter)
        {
            //split by semicolon
            string[] split = filter.Split(';');

            //create rows
            for (int i = 0; i <= split.Length - 2; i++)
            {
                string[] values = split[i].Split('|');
                if (values.Length != 4)
                    MessageBox.Show(Properties.Resources.Invalid_parameters_were_passed_);
                else
                {
                    dgvMetricsFilter.Rows.Add(FilterRow(values[0], values[1], values[2], values[3]));
                }
            }

        }

        string GetMetricsFilter(bool cpc)
        {
            // Same two output forms as GetDimensionsFilter, read from the metrics grid's
            // colMetrics, MetricsOperator and MetricsExpression cells.
            var rStr = "";
            int i = 0;
            foreach (DataGridViewRow dR in dgvMetricsFilter.Rows)
            {
                if (cpc == false)
                {
                    if (i > 0) rStr += ";";
                    rStr += dR.Cells["colMetrics"].Tag + dR.Cells["MetricsOperator"].Value.ToString() +
                            dR.Cells["MetricsExpression"].Value;
                }
                else
                    rStr += dR.Cells["colMetrics"].Value + "|" + dR.Cells["colMetrics"].Tag + "|" +
                            dR.Cells["MetricsOperator"].Value + "|" + dR.Cells["MetricsExpression"].Value + ";";

                i++;
            }
            return rStr;
        }

        private void Login()
        {
            try
            {
                // A new client is created on every sign-in, with the stored refresh token, and
                // replaces any earlier one.
                _auth = new GoogleAnalyticsClient(_refreshToken)
                           {
                               TimeOut = new TimeSpan(0, 0, 0, _timeOut)
                           };

                // The login flag takes the client's result, so a failed sign-in leaves the cascade
                // handlers inactive.
                _login = _auth.Login();

                if (_login)
                {
                    txtAccessToken.Text = _auth.AccessToken;
                    txtExpires.Text = string.Format("{0} (UTC)", _auth.AccessTokenExpirationUtc.ToString());
                    // The new refresh token is read from a static member of GoogleAnalyticsClient
                    // rather than from this instance.
                    _refreshToken = GoogleAnalyticsClient.RefreshToken;

                    cbAccount.Enabled = _login;
                    cbWebProperty.Enabled = _login;
                    cbProfile.Enabled = _login;

                    // Binding the accounts starts the cascade: the first account selects web
                    // properties, which in turn select profiles.
                    cbAccount.DataSource = _auth.GetAccounts();
                    cbAccount.DisplayMember = "SSISName";
                    cbAccount.ValueMember = "Id";
                }
            }
            catch (Exception ex)
            {
                // Any sign-in error is shown in full, and the form stays usable while signed out.
                var frm = new FrmCustomError {PErrorText = ex.ToString()};
                frm.ShowDialog();
            }
        }

        #endregion

        private void linkCodeplex_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
           // Each link handler passes a fixed address to Process.Start, which opens it with the
           // system's default handler.
           System.Diagnostics.Process.Start("http://bitly.com/dKNeC5?r=bb");
        }

        private void linkGalvaDor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://bitly.com/aC8F6y?r=bb");
        }

        private void linkGoogleData_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://bit.ly/19NDKhg");
        }

        private void linkApacheLicense_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://bit.ly/HpaDYs");
        }

        private void linkApache_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.apache.org/licenses/LICENSE-2.0");
        }

        private void linkZENVEDEX_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.zenvedex.example");
        }
    }
}
