/*
 * Lets the user edit the custom properties of an SSIS data-flow component that reads Google
 * Analytics data, then write them back. On Load the form reads each stored property into its
 * control through private properties that convert between control state and stored strings.
 * Selections are stored as pipe-separated API names, and filters as semicolon-terminated records.
 * The order of calls matters: the dimension and metric lists must be bound before saved selections
 * are restored, and sign-in must fill the profile list before the saved profile and segment can be
 * selected. Preview runs a capped query, and OK validates the fields and writes every property
 * back.
 */
namespace GalvaDor
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.IO;
	using System.Windows.Forms;
	using Google.GData.Analytics;
	using Google.GData.Client;
	using Google.GData.Extensions;
	using GalvaDor.Properties;
	using Microsoft.SqlServer.Dts.Runtime;
	using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
	using Microsoft.SqlServer.Dts.Pipeline;
	using Variable = Microsoft.SqlServer.Dts.Runtime.Variable;

	public partial class frmGoogleAnalyticsSource : Form
	{
		#region Constants
		/// <summary>
		/// Passed to the preview query as NumberToRetrieve, which caps how many rows Preview asks
		/// for.
		/// </summary>
		private const int MaxPreviewRows = 200;
		/// <summary>
		/// Used as the window caption (set in InitializeComponent) and as the title of most message
		/// boxes.
		/// </summary>
		private const string AppName = "SSIS GoogleAnalyticsSource";
		#endregion

		#region Private Members
		/// <summary>
		/// The component's metadata; its CustomPropertyCollection is read on Load and written on
		/// OK.
		/// </summary>
		private IDTSComponentMetaData100 _dtsComponentMetadata;
		private IServiceProvider _service;
		private Variables _variables;
		private Connections _connections;
		#endregion

		#region Private Properties (Backer)
		/// <summary>
		/// Most getters below refresh these fields from the controls before returning them, so the
		/// controls hold the current values and the fields hold the last value read or set.
		/// </summary>
		private string _profileId = null;
		private string _Username = null;
		private string _Password = null;
		private string _StartDate = null;
		private string _EndDate = null;
		private string _Dimensions = null;
		private string _Metrics = null;
		private string _DefaultSegments = null;
		private string _DimensionsPath = null;
		private string _MetricsPath = null;
		#endregion

		#region Private Fields
		/// <summary>
		/// Replaced on every fresh sign-in in Connect. Preview and segment loading query through
		/// it, so Connect must have run before they do.
		/// </summary>
		private AnalyticsService Service = null;
		private GoogleMetrics gaMet = null;
		private GoogleDimensions gaDim = null;
		private DataFeed feed = null;
		/// <summary>
		/// Set to true only after the account query and profile binding in Connect both succeed;
		/// any failure there sets it back to false.
		/// </summary>
		private Boolean _Login = false;
		#endregion

		#region Private Properties
        /// <summary>
        /// The getter returns the profile combo's selected value as a string. Any exception, such
        /// as when nothing is selected, yields null, and btnOK_Click treats null as a missing
        /// profile.
        /// </summary>
        private string ProfileID
        {
            get
            {
                try  
                {
                    return cbbProfile.SelectedValue.ToString(); 
                }
                catch { return null; }
            }
            // Selects by value, so the profile list must already be bound by Connect; Load calls
            // this only after Connect.
            set
            {
                _profileId = value;
                this.cbbProfile.SelectedValue = _profileId;
            }
        }

        /// <summary>
        /// Reads the text box on every get, so the value always reflects what is currently typed.
        /// </summary>
        private string Username
        {
            get
            {
                    _Username = txtUsername.Text;
                    return _Username;
            }
            set
            {
                _Username = value;
                txtUsername.Text = value;
            }
        }

        private string Password
        {
            get
            {
                _Password = txtPassword.Text;
                return _Password;
            }
            set
            {
                _Password = value;
                txtPassword.Text = value;
            }
        }

        private string StartDate
        {
            get
            {
                // Stored as yyyy-MM-dd, for example 2010-06-01. The setter parses the same text
                // back into the picker.
                _StartDate = this.dtpStartDate.Value.ToString("yyyy-MM-dd");
                return _StartDate;
            }
            set
            {
                _StartDate = value;
                // DateTime.Parse follows the current culture. A date before the picker's MinDate
                // of 2005-01-01 makes the assignment throw.
                this.dtpStartDate.Value = DateTime.Parse(value);
            }
        }

        private string EndDate
        {
            get
            {
                // Same yyyy-MM-dd format as StartDate, and btnOK_Click saves this text.
                _EndDate = this.dtpEndDate.Value.ToString("yyyy-MM-dd");
                return _EndDate;
            }
            set
            {
                // The picker is assigned first, so _EndDate changes only if parsing and assignment
                // succeed.
                this.dtpEndDate.Value = DateTime.Parse(value);
                _EndDate = value;
            }
        }

        /// <summary>
        /// Joins the API names (ValueMember) of the checked items with '|', in list order. For
        /// example, items with API names a and b checked give "a|b": the pipe is added after a
        /// because counter 1 &lt; 2, but not after b. With nothing checked the result stays null,
        /// which Preview and OK treat as no dimension chosen.
        /// </summary>
        private string Dimensions
        {
            get
            {
                String d = null;
                int counter = 0;

                foreach (DataRowView row in this.clbDimension.CheckedItems)
                {
                    counter++;
                    d += row[clbDimension.ValueMember].ToString();
                    if (counter < this.clbDimension.CheckedItems.Count) d += "|";
                }
                _Dimensions = d;
                return _Dimensions;
            }
            set
            {
                // Value must not be null; Load calls this only for a non-null property. Stored
                // names that match no list item are ignored.
                string[] arrDim = value.Split('|');
                int counter = 0;
                int[] arrCnt = new int[arrDim.Length];
                int cnt = 0;

                // Needs BuildDimensions to have bound the list with ValueMember set to "APIName".
                // The matching item indexes are collected first and checked afterwards.
                foreach (DataRowView row in this.clbDimension.Items)
                {
                    for (int i = 0; i <= arrDim.Length - 1; i++)
                    {
                        if (row[clbDimension.ValueMember].ToString() == arrDim[i])
                        {
                            arrCnt[cnt] = counter;
                            cnt++;
                        }
                    }
                    counter++;
                }

                for (int i = 0; i < cnt; i++)
                {
                    // Each check fires clbDimension_ItemCheck. Load restores dimensions before
                    // metrics, so no metric is checked yet and none of these checks is rejected.
                    this.clbDimension.SetItemChecked(arrCnt[i], true);
                }
            }
        }

        /// <summary>
        /// Same pipe-joined format as Dimensions, built from the checked metrics.
        /// </summary>
        private string Metrics
        {
            get
            {
                String m = null;
                int counter = 0;

                foreach (DataRowView row in this.clbMetrics.CheckedItems)
                {
                    counter++;
                    m += row[clbMetrics.ValueMember].ToString();
                    if (counter < this.clbMetrics.CheckedItems.Count) m += "|";
                }
                _Metrics = m;
                return _Metrics;
            }
            set
            {
                string[] arrMet = value.Split('|');
                int counter = 0;
                int[] arrCnt = new int[arrMet.Length];
                int cnt = 0;

                foreach (DataRowView row in this.clbMetrics.Items)
                {
                    for (int i = 0; i <= arrMet.Length - 1; i++)
                    {
                        if (row[clbMetrics.ValueMember].ToString() == arrMet[i])
                        {
                            arrCnt[cnt] = counter;
                            cnt++;
                        }
                    }
                    counter++;
                }

                for (int i = 0; i < cnt; i++)
                {
                    // Load restores metrics after dimensions, so each check runs
                    // clbMetrics_ItemCheck against the dimensions already checked; an invalid pair
                    // shows an error and stays unchecked.
                    this.clbMetrics.SetItemChecked(arrCnt[i], true);
                }
            }
        }

        /// <summary>
        /// When reading the selection throws, for example because nothing is selected, the
        /// exception is swallowed and the previously cached value is returned, which may still be
        /// null. Preview sets a segment only when this is non-null.
        /// </summary>
        private string DefaultSegments
        {
            get
            {

                try
                {
                   _DefaultSegments = this.clbDefaultSegments.SelectedValue.ToString();   
                }
                catch (Exception)
                {
                }
                

                return _DefaultSegments;
            }
            set
            {
                // A null value selects the item whose value is "gaid::-1". Any exception while
                // selecting is ignored.
                try
                {
                    if (value == null)
                    {
                        this.clbDefaultSegments.SelectedValue = "gaid::-1";
                    }
                    else
                    {
                        this.clbDefaultSegments.SelectedValue = value;
                    }
                }
                catch (Exception)
                {
                }
                
            }
        }
		/// <summary>
		/// Null means no file was chosen. The placeholder "&lt;Embedded Resource&gt;" and the empty
		/// string both map to null, and the text box then shows the placeholder. For example,
		/// setting "" leaves _DimensionsPath null and the box showing "&lt;Embedded Resource&gt;".
		/// BuildDimensions passes this value to GoogleDimensions.
		/// </summary>
		private String DimensionsPath
		{
			get
			{
				return _DimensionsPath;
			}
			set
			{
				if (String.IsNullOrEmpty(value) || value == "<Embedded Resource>")
				{
					_DimensionsPath = null;
				}
				else
				{
					_DimensionsPath = value;
				}

				if (String.IsNullOrEmpty(_DimensionsPath))
				{
					this.txtDimensionsPath.Text = "<Embedded Resource>";
				}
				else
				{
					this.txtDimensionsPath.Text = value;
				}
			}
		}

		/// <summary>
		/// Same null and placeholder mapping as DimensionsPath, for the metrics definition file.
		/// </summary>
		private String MetricsPath
		{
			get
			{
				return _MetricsPath;
			}
			set
			{
				if (String.IsNullOrEmpty(value) || value == "<Embedded Resource>")
				{
					_MetricsPath = null;
				}
				else
				{
					_MetricsPath = value;
				}

				if (String.IsNullOrEmpty(_MetricsPath))
				{
					this.txtMetricsPath.Text = "<Embedded Resource>";
				}
				else
				{
					this.txtMetricsPath.Text = value;
				}     
			}
		}

		#endregion
		#region Constructors

		/// <summary>
		/// Only creates the controls and stores the metadata; nothing is read from it until the
		/// Load event.
		/// </summary>
		public frmGoogleAnalyticsSource(IDTSComponentMetaData100 dtsComponentMetadata, IServiceProvider serviceProvider, Variables variables, Connections connections)
		{
			InitializeComponent();
			_dtsComponentMetadata = dtsComponentMetadata;
			_service = serviceProvider;
			_variables = variables;
			_connections = connections;
		}

		#endregion


		/// <summary>
		/// Preview. Both getters return null when nothing is checked, so at least one metric and
		/// one dimension are required. The pipe lists become comma lists for the query, the dates
		/// come straight from the pickers, and the filters use the unstored (API) form.
		/// </summary>
		private void btnQuery_Click(object sender, EventArgs e)
		{
            if (Metrics != null && Dimensions != null)
			{

				// Connects with errors shown. If the credentials are unchanged after a successful
				// sign-in, the existing session is reused.
				Connect(this.txtUsername.Text.ToString(), this.txtPassword.Text.ToString());

				DataQuery query = new DataQuery("https://www.google.com/analytics/feeds/data");
				query.Ids = ProfileID;
				query.Filters = GoogleAnalytics.FilterCombine(GetDimensionsFilter(false), GetMetricsFilter(false));
				query.Metrics = Metrics.Replace("|", ",");
				query.Dimensions = Dimensions.Replace("|", ",");
                if (DefaultSegments != null) query.Segment = DefaultSegments.Replace("|",",");
				query.GAStartDate = this.dtpStartDate.Value.ToString("yyyy-MM-dd");
				query.GAEndDate = this.dtpEndDate.Value.ToString("yyyy-MM-dd");
                query.NumberToRetrieve = MaxPreviewRows;

                try
                {

                    FrmPreview p = new FrmPreview();

                    // Any exception from the query or from building the table is caught below and
                    // shown in full in FrmCustomError.
                    p.DtgaData = GoogleAnalytics.AsDataTable(
                        this.Service.Query(query),
                        query);
                    p.ShowDialog();
                }
                catch (Exception ex)
                {
                    FrmCustomError frm = new FrmCustomError();
                    frm.PErrorText = ex.ToString();
                    frm.ShowDialog(); 
                }
                

			}
			else
			{
				MessageBox.Show("Please specify at least one Metric and one Dimension.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Cancel closes the form without writing any property.
		/// </summary>
		private void button1_Click_1(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Connect shows its own detailed error on failure; this then reports success or failure
		/// from _Login.
		/// </summary>
		private void btnTest_Click(object sender, EventArgs e)
		{
			try
			{
				Connect(this.txtUsername.Text.ToString(), this.txtPassword.Text.ToString());
				MessageBox.Show(_Login ? "Connection is successful!" : "Connection could not be established!");
			}
			catch
			{
				MessageBox.Show("Connection could not be established!");
			}
		}

		private void btnLogin_Click(object sender, EventArgs e)
		{
			try
			{
				// Silent sign-in: a failure only leaves _Login false and the profile list
				// unchanged. Connect catches its own query errors, so this catch sees only
				// exceptions raised outside that try.
				Connect(this.txtUsername.Text.ToString(), this.txtPassword.Text.ToString(), false);

			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Loads the definitions from DimensionsPath and rebinds the list. Rebinding replaces the
		/// items, so earlier check marks are not carried over. The "APIName" value member is what
		/// the Dimensions property, the filter combo and InvalidMetrics all key on.
		/// </summary>
		private void BuildDimensions()
		{
			gaDim = new GoogleDimensions(DimensionsPath);

			// Dimensions
			clbDimension.DataSource = gaDim.Dimensions;
			clbDimension.DisplayMember = "Name";
			clbDimension.ValueMember = "APIName";
		}

		/// <summary>
		/// Metric counterpart of BuildDimensions, bound the same way.
		/// </summary>
		private void BuildMetrics()
		{
			gaMet = new GoogleMetrics(MetricsPath);

			clbMetrics.DataSource = gaMet.Metrics;
			clbMetrics.DisplayMember = "Name";
			clbMetrics.ValueMember = "APIName";
		}

		/// <summary>
		/// Restores the stored properties in dependency order: definition files, then list
		/// bindings, then credentials and dates, then checked items and filter rows. Sign-in comes
		/// next, so the profile can be selected, and the segment after that. Last, the filter
		/// combos are rebuilt from the restored checks.
		/// </summary>
		private void frmGoogleAnalyticsSource_Load(object sender, EventArgs e)
		{

			// Set dimension
			if (_dtsComponentMetadata.CustomPropertyCollection["DimensionsPath"].Value != null)
			{
				DimensionsPath = _dtsComponentMetadata.CustomPropertyCollection["DimensionsPath"].Value.ToString();
				// A stored path whose file is missing is reported and reset, so the list is built
				// from the embedded definitions instead.
				if (!File.Exists(DimensionsPath))
				{
					MessageBox.Show("The specified Dimension file does not exist.", "SSIS Google Analytics Source", MessageBoxButtons.OK, MessageBoxIcon.Error);
					DimensionsPath = null;
				}
			}
			BuildDimensions();

			// Set metric
			if (_dtsComponentMetadata.CustomPropertyCollection["MetricsPath"].Value != null)
			{
				MetricsPath = _dtsComponentMetadata.CustomPropertyCollection["MetricsPath"].Value.ToString();
				if (!File.Exists(MetricsPath))
				{
					MessageBox.Show("The specified Metrics file does not exist.", "SSIS Google Analytics Source", MessageBoxButtons.OK, MessageBoxIcon.Error);
					MetricsPath = null;
				}
			}
			BuildMetrics();

			if (_dtsComponentMetadata.CustomPropertyCollection["Username"].Value != null)
			{
				this.Username = _dtsComponentMetadata.CustomPropertyCollection["Username"].Value.ToString();
			}

			if (_dtsComponentMetadata.CustomPropertyCollection["Password"].Value != null)
			{
				this.Password = _dtsComponentMetadata.CustomPropertyCollection["Password"].Value.ToString();
			}

			if (_dtsComponentMetadata.CustomPropertyCollection["StartDate"].Value != null)
			{
				this.StartDate = _dtsComponentMetadata.CustomPropertyCollection["StartDate"].Value.ToString();
			}

			if (_dtsComponentMetadata.CustomPropertyCollection["EndDate"].Value != null)
			{
                this.EndDate = _dtsComponentMetadata.CustomPropertyCollection["EndDate"].Value.ToString();
			}

			if (_dtsComponentMetadata.CustomPropertyCollection["Dimensions"].Value != null)
			{
				this.Dimensions = _dtsComponentMetadata.CustomPropertyCollection["Dimensions"].Value.ToString();
			}

			if (_dtsComponentMetadata.CustomPropertyCollection["DimensionsFilter"].Value != null)
			{
				SetDimensionFilter(_dtsComponentMetadata.CustomPropertyCollection["DimensionsFilter"].Value.ToString());
			}

			if (_dtsComponentMetadata.CustomPropertyCollection["Metrics"].Value != null)
			{
				this.Metrics = _dtsComponentMetadata.CustomPropertyCollection["Metrics"].Value.ToString();
			}

			if (_dtsComponentMetadata.CustomPropertyCollection["MetricsFilter"].Value != null)
			{
				SetMetricsFilter(_dtsComponentMetadata.CustomPropertyCollection["MetricsFilter"].Value.ToString());
			}

			// Signs in only when both credentials were stored, and does so silently, so opening
			// the editor offline raises no error box.
			if (_dtsComponentMetadata.CustomPropertyCollection["Username"].Value != null && _dtsComponentMetadata.CustomPropertyCollection["Password"].Value != null)
			{

				Connect(this.txtUsername.Text.ToString(), this.txtPassword.Text.ToString(), false);
				
                if (_dtsComponentMetadata.CustomPropertyCollection["Profile"].Value != null)
				{
					// Selecting the profile fires cbbProfile_SelectedIndexChanged, which loads
					// that account's segments before the saved segment is restored below.
					this.ProfileID = _dtsComponentMetadata.CustomPropertyCollection["Profile"].Value.ToString();
				}
			} 
            
            if (_dtsComponentMetadata.CustomPropertyCollection["DefaultSegments"].Value != null)
            {
                this.DefaultSegments = _dtsComponentMetadata.CustomPropertyCollection["DefaultSegments"].Value.ToString();
            }
			// The filter combos are otherwise refreshed only when a list selection changes, so
			// they are built here from the restored checks.
			SetCBMetricsFilter();
			SetCBDimensionFilter();
		}
		/// <summary>
		/// Refreshes the dimension filter choices and shows the description of the highlighted
		/// item, looked up by its API name.
		/// </summary>
		private void clbDimension_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetCBDimensionFilter();
            DataRowView d = (DataRowView)clbDimension.SelectedItem;
            this.txtDimDescription.Text = gaDim.GetDescription(d["APIName"].ToString());
		}

		/// <summary>
		/// Metric counterpart of clbDimension_SelectedIndexChanged.
		/// </summary>
		private void clbMetrics_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetCBMetricsFilter();
            DataRowView m = (DataRowView)clbMetrics.SelectedItem;
            this.txtMetDescription.Text = gaMet.GetDescription(m["APIName"].ToString());
		}

		#region Filter

		/// <summary>
		/// Builds a new table of the currently checked metrics (display name and API name) and
		/// binds it, so the filter combo offers only checked metrics and its SelectedValue is an
		/// API name.
		/// </summary>
		private void SetCBMetricsFilter()
		{
			DataTable dt = new DataTable("MetricsFilter");
			DataColumn Name = new DataColumn("Name", Type.GetType("System.String"));
			dt.Columns.Add(Name);
			DataColumn APIName = new DataColumn("APIName", Type.GetType("System.String"));
			dt.Columns.Add(APIName);

			DataRow dr;
			foreach (DataRowView row in clbMetrics.CheckedItems)
			{
				dr = dt.NewRow();
				dr["Name"] = row[clbMetrics.DisplayMember].ToString();
				dr["APIName"] = row[clbMetrics.ValueMember].ToString();
				dt.Rows.Add(dr);
			}

			this.cbMetricsFilter.DataSource = dt;
			this.cbMetricsFilter.DisplayMember = "Name";
			this.cbMetricsFilter.ValueMember = "APIName";
		}

		/// <summary>
		/// Dimension counterpart of SetCBMetricsFilter.
		/// </summary>
		private void SetCBDimensionFilter()
		{
			DataTable dt = new DataTable("DimensionFilter");
			DataColumn Name = new DataColumn("Name", Type.GetType("System.String"));
			dt.Columns.Add(Name);
			DataColumn APIName = new DataColumn("APIName", Type.GetType("System.String"));
			dt.Columns.Add(APIName);

			DataRow dr;
			foreach (DataRowView row in clbDimension.CheckedItems)
			{
				dr = dt.NewRow();
				dr["Name"] = row[clbDimension.DisplayMember].ToString();
				dr["APIName"] = row[clbDimension.ValueMember].ToString();
				dt.Rows.Add(dr);
			}

			this.cbDimensionFilter.DataSource = dt;
			this.cbDimensionFilter.DisplayMember = "Name";
			this.cbDimensionFilter.ValueMember = "APIName";
		}

		/// <summary>
		/// Requires a non-empty expression. The operator comes from the combo's text, so a typed
		/// value is accepted as well as the listed ones. The row shows the display name and keeps
		/// the API name in the cell Tag.
		/// </summary>
		private void btnDimensionFilter_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(txtDimensionFilter.Text)) { MessageBox.Show("You must define an expression.", "Metrics Filter", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			else
				dgvDimensionsFilter.Rows.Add(FilterRow(cbDimensionFilter.Text.ToString(), cbDimensionFilter.SelectedValue.ToString(), cbDimensionOperator.Text.ToString(), txtDimensionFilter.Text.ToString()));
		}

		/// <summary>
		/// Metric counterpart of btnDimensionFilter_Click, using the metric combos and grid.
		/// </summary>
		private void btnAddMetricsFilter_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(txtMetricsFilter.Text)) { MessageBox.Show("You must define an expression.", "Metrics Filter", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			else
				dgvMetricsFilter.Rows.Add(FilterRow(cbMetricsFilter.Text.ToString(), cbMetricsFilter.SelectedValue.ToString(), cbMetricsOperator.Text.ToString(), txtMetricsFilter.Text.ToString()));
		}

		/// <summary>
		/// Removes a row only on a click in the Delete button column of a data row; header clicks
		/// have RowIndex -1 and are ignored.
		/// </summary>
		private void dgvMetricsFilter_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex != dgvMetricsFilter.Columns["MetricsFilterDelete"].Index)
				return;
			dgvMetricsFilter.Rows.RemoveAt(e.RowIndex);
		}

		private void dgvDimensionsFilter_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex != dgvDimensionsFilter.Columns["Delete"].Index)
				return;
			dgvDimensionsFilter.Rows.RemoveAt(e.RowIndex);
		}

		#endregion

		/// <summary>
		/// ItemCheck fires before the state changes. When checking, the new dimension is tested
		/// against each checked metric; the first invalid pair shows a message and sets NewValue to
		/// Unchecked, which vetoes the check. Unchecking is never tested.
		/// </summary>
		private void clbDimension_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (e.NewValue == CheckState.Checked)
			{
				DataRowView row1 = (DataRowView)clbDimension.Items[e.Index];
				
				foreach (DataRowView row in this.clbMetrics.CheckedItems)
				{ 
                    
                    if (gaDim.InvalidMetrics(row1["APIName"].ToString(), row[clbMetrics.ValueMember].ToString()))
					{
						MessageBox.Show("The slected dimension \"" + row1["Name"].ToString() + "\" and selected metric \"" + row[clbMetrics.DisplayMember].ToString() + "\" are not valid combinations.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.NewValue = CheckState.Unchecked;
                        break;
                    }
				}
			}
		}

		/// <summary>
		/// Metric side of the same rule: the new metric is tested against each checked dimension,
		/// with the dimension always passed first to InvalidMetrics.
		/// </summary>
		private void clbMetrics_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (e.NewValue == CheckState.Checked)
			{
				DataRowView row1 = (DataRowView)clbMetrics.Items[e.Index];

				foreach (DataRowView row in this.clbDimension.CheckedItems)
				{
                    if (gaDim.InvalidMetrics(row[clbDimension.ValueMember].ToString(), row1["APIName"].ToString()))
					{
						MessageBox.Show("The slected dimension \"" + row[clbDimension.DisplayMember].ToString() + "\" and selected metric \"" + row1["Name"].ToString() + "\" are not valid combinations.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.NewValue = CheckState.Unchecked;
                        break;
                    }
				}
			}
		}

		/// <summary>
		/// If metrics, dimensions, username, password or profile is missing, the user is asked.
		/// Cancel sets DialogResult, which closes the modal form with nothing saved; OK leaves the
		/// form open for fixing. Otherwise every property is written and the form closes with OK.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (this.Metrics == null || this.Dimensions == null || String.IsNullOrEmpty(this.Username) || String.IsNullOrEmpty(this.Password) || this.ProfileID == null)
			{
				if (MessageBox.Show("There are configuration errors. Do you want to fix it now?", AppName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
					DialogResult = DialogResult.Cancel;
			}
			else
			{
                _dtsComponentMetadata.CustomPropertyCollection["Username"].Value = this.Username;
                // Marked for encryption before the password value is assigned.
                _dtsComponentMetadata.CustomPropertyCollection["Password"].EncryptionRequired = true;
                _dtsComponentMetadata.CustomPropertyCollection["Password"].Value = this.Password;
                _dtsComponentMetadata.CustomPropertyCollection["Profile"].Value = this.ProfileID;
                _dtsComponentMetadata.CustomPropertyCollection["Dimensions"].Value = this.Dimensions;
                _dtsComponentMetadata.CustomPropertyCollection["Metrics"].Value = this.Metrics;
                _dtsComponentMetadata.CustomPropertyCollection["DefaultSegments"].Value = this.DefaultSegments;
                _dtsComponentMetadata.CustomPropertyCollection["StartDate"].Value = this.StartDate;
                _dtsComponentMetadata.CustomPropertyCollection["EndDate"].Value = this.EndDate;
                // A null path is stored when no file was chosen, so the next Load skips the file
                // check and uses the embedded definitions.
                _dtsComponentMetadata.CustomPropertyCollection["DimensionsPath"].Value = DimensionsPath;
                _dtsComponentMetadata.CustomPropertyCollection["MetricsPath"].Value = MetricsPath;
                // Stored form with four fields per record and a trailing ';', which
                // SetMetricsFilter and SetDimensionFilter parse on Load.
                _dtsComponentMetadata.CustomPropertyCollection["MetricsFilter"].Value = GetMetricsFilter(true);
                _dtsComponentMetadata.CustomPropertyCollection["DimensionsFilter"].Value = GetDimensionsFilter(true);

                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
		}

		/// <summary>
		/// Overload that reports sign-in failures in a message box.
		/// </summary>
		private void Connect(string Username, string Password)
		{
			Connect(Username, Password, true);
		}

		/// <summary>
		/// Signs in by running an account query and binding its profiles. Credentials are set only
		/// when both are non-empty. _Login is set after SetProfile, so an exception while binding
		/// the profiles also counts as a failed sign-in.
		/// </summary>
		private void Connect(string Username, string Password, Boolean RaiseError)
		{
			// After a success, later calls with the same credentials reuse the existing Service;
			// changed credentials sign in again. A failure leaves _Login false, so the next call
			// retries.
			if (!_Login || Username != Service.Credentials.Username || Password != Service.Credentials.Password)
			{
				Google.GData.Analytics.AccountQuery query = new Google.GData.Analytics.AccountQuery();

				Service = new AnalyticsService("SSISGoogleAnalytics");
				if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
				{
					this.Service.setUserCredentials(Username, Password);
				}

				try
				{
					SetProfile(ProfileDataTable(this.Service.Query(query)));
					_Login = true;
				}
				catch (Exception ex)
				{
					if (RaiseError)
					{
						MessageBox.Show("The connection could not be established." + ex.ToString(), AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					_Login = false;
				}
			}
		}

		/// <summary>
		/// Runs on each profile change. It skips values whose text is "System.Data.DataRowView",
		/// which is what a row view's ToString returns, and values not starting with "GA" in any
		/// case. A value shorter than two characters makes Substring throw, and the catch reports
		/// it.
		/// </summary>
		private void GetSegemnts()
		{
		    try
		    {
                if (this.cbbProfile.SelectedValue.ToString() != null && this.cbbProfile.SelectedValue.ToString() != "System.Data.DataRowView" && this.cbbProfile.SelectedValue.ToString().Substring(0,2).ToUpper() == "GA" )
		        {
		            Google.GData.Analytics.AccountQuery query = new Google.GData.Analytics.AccountQuery();

		            // Segments come from a fresh account feed, not from the selected profile. The
		            // segment list is replaced only when the feed has at least one segment.
		            Google.GData.Analytics.AccountFeed feed = Service.Query(query);

		            if (feed.Segments.Count > 0)
		            {
		                try
		                {
                            // When the list is already data-bound, Items.Clear throws and the
                            // empty catch ignores it; rebinding DataSource below replaces the
                            // items anyway.
                            this.clbDefaultSegments.Items.Clear();
		                }
		                catch
		                {
		                }
		                SetSegment(SegmentsDataTable(feed.Segments));
		            }   
		        }
		    }
		    catch (Exception ex)
		    {
                MessageBox.Show("Please connect to a valid account." + ex.ToString(), AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		    }


		}

		/// <summary>
		/// Members are set before DataSource. Setting index 0 fires SelectedIndexChanged and so
		/// loads segments. An account feed with no entries gives an empty table, and setting index
		/// 0 then throws, which Connect treats as a failed sign-in.
		/// </summary>
		private void SetProfile(DataTable Profiles)
		{
			this.cbbProfile.ValueMember = "ID";
			this.cbbProfile.DisplayMember = "Name";
			this.cbbProfile.DataSource = Profiles;
			this.cbbProfile.SelectedIndex = 0;

		}

		/// <summary>
		/// DataSource is bound before the value and display members, and any exception is ignored.
		/// </summary>
		private void SetSegment(DataTable Segment)
		{
			try
			{
				this.clbDefaultSegments.DataSource = Segment;
				this.clbDefaultSegments.ValueMember = "ID";
				this.clbDefaultSegments.DisplayMember = "Name";
			}
			catch (Exception)
			{
			}

		}

		/// <summary>
		/// Builds the three text cells in grid column order. The first cell's Tag keeps the API
		/// name, so the grid can show the friendly name while GetDimensionsFilter and
		/// GetMetricsFilter read the Tag.
		/// </summary>
		private DataGridViewRow FilterRow(string Name, string APIName, string Operator, string Expression)
		{
			DataGridViewRow row = new DataGridViewRow();

			DataGridViewTextBoxCell txtName = new DataGridViewTextBoxCell();
			DataGridViewTextBoxCell txtOperator = new DataGridViewTextBoxCell();
			DataGridViewTextBoxCell txtExpression = new DataGridViewTextBoxCell();

			txtName.Value = Name;
			txtName.Tag = APIName;
			txtOperator.Value = Operator;
			txtExpression.Value = Expression;

			row.Cells.Add(txtName);
			row.Cells.Add(txtOperator);
			row.Cells.Add(txtExpression);

			return row;
		}

		/// <summary>
		/// Rows are filled by index, so the column order must stay Name then ID.
		/// </summary>
		private DataTable ProfileDataTable(AccountFeed af)
		{
			DataTable dt = new DataTable("Profile");
			DataColumn clmName = new DataColumn("Name", Type.GetType("System.String"));
			dt.Columns.Add(clmName);
			DataColumn clmID = new DataColumn("ID", Type.GetType("System.String"));
			dt.Columns.Add(clmID);



			foreach (AccountEntry entry in af.Entries)
			{
				DataRow dr;

				dr = dt.NewRow();
				dr[0] = entry.Title.Text.ToString();
				dr[1] = entry.ProfileId.Value.ToString();
				dt.Rows.Add(dr);
			}

			return dt;
		}

		/// <summary>
		/// Same Name and ID layout as ProfileDataTable, filled from segment names and IDs; an empty
		/// list yields an empty table.
		/// </summary>
		private DataTable SegmentsDataTable(List<Segment> segment)
		{
			DataTable dt = new DataTable("Profile");
			DataColumn clmName = new DataColumn("Name", Type.GetType("System.String"));
			dt.Columns.Add(clmName);
			DataColumn clmID = new DataColumn("ID", Type.GetType("System.String"));
			dt.Columns.Add(clmID);

			if (segment.Count > 0)
			{
				foreach (Segment entry in segment)
				{
					DataRow dr;

					dr = dt.NewRow();
					dr[0] = entry.Name;
					dr[1] = entry.Id;
					dt.Rows.Add(dr);
				}	
			}
			
			return dt;
		}

		/// <summary>
		/// With cpc true, each row becomes "Name|api|op|expr;", e.g. "Country|a|==|X;". With cpc
		/// false, rows become "a==X" joined by ';' without a trailing one, e.g. "a==X;b!=Y". No
		/// rows gives "". An expression containing '|' reloads as five fields and is rejected.
		/// </summary>
		private string GetDimensionsFilter(Boolean cpc)
		{
			string a = "";
			int counter = 0;
			foreach (DataGridViewRow row in dgvDimensionsFilter.Rows)
			{
				if (cpc)
				{
					a += row.Cells["Dimension"].Value.ToString() + "|" + row.Cells["Dimension"].Tag.ToString() + "|" + row.Cells["Operator"].Value.ToString() + "|" + row.Cells["Expression"].Value.ToString() + ";";
				}
				else
				{
					if (counter > 0) a += ";";
					a += row.Cells["Dimension"].Tag.ToString() + row.Cells["Operator"].Value.ToString() + row.Cells["Expression"].Value.ToString();
				}
				counter++;
			}
			return a;
		}

		/// <summary>
		/// Split on ';' leaves an empty last element after the trailing separator, so the loop
		/// stops one short. For example, "A|a|==|X;" gives ["A|a|==|X", ""] and adds one row. A
		/// record without exactly four fields shows a message and is skipped.
		/// </summary>
		private void SetDimensionFilter(string Filter)
		{
			string[] arrFilter = Filter.Split(Convert.ToChar(";"));

			for (int i = 0; i < arrFilter.Length - 1; i++)
			{
				string[] arrInner = arrFilter[i].Split(Convert.ToChar("|"));
				
                if (arrInner.Length != 4)
				{
					MessageBox.Show("Invalid parameters were passed.");
				}
				else
				{
					this.dgvDimensionsFilter.Rows.Add(FilterRow(arrInner[0], arrInner[1], arrInner[2], arrInner[3]));
				}
			}
		}

		/// <summary>
		/// Metric counterpart of SetDimensionFilter, with the same record format and skip rule.
		/// </summary>
		private void SetMetricsFilter(string Filter)
		{
			string[] arrFilter = Filter.Split(Convert.ToChar(";"));

			for (int i = 0; i < arrFilter.Length - 1; i++)
			{
				string[] arrInner = arrFilter[i].Split(Convert.ToChar("|"));
				
                if (arrInner.Length != 4)
				{
					MessageBox.Show("Invalid parameters were passed.");
				}
				else
				{
					this.dgvMetricsFilter.Rows.Add(FilterRow(arrInner[0], arrInner[1], arrInner[2], arrInner[3]));
				}
			}
		}

		/// <summary>
		/// Same two formats as GetDimensionsFilter. "Metrics" is the Name given to the txtMetrics
		/// column in the designer, so the cells are found by that name.
		/// </summary>
		private string GetMetricsFilter(Boolean cpc)
		{
			string a = "";
			int counter = 0;
			foreach (DataGridViewRow row in dgvMetricsFilter.Rows)
			{
				if (cpc)
				{
					a += row.Cells["Metrics"].Value.ToString() + "|" + row.Cells["Metrics"].Tag.ToString() + "|" + row.Cells["MetricsOperator"].Value.ToString() + "|" + row.Cells["MetricsExpression"].Value.ToString() + ";";
				}
				else
				{
					if (counter > 0) a += ";";
					a += row.Cells["Metrics"].Tag.ToString() + row.Cells["MetricsOperator"].Value.ToString() + row.Cells["MetricsExpression"].Value.ToString();
				}
				counter++;
			}
			return a;
		}

		/// <summary>
		/// These link handlers pass a fixed address to Process.Start, which opens it with the
		/// system's default handler.
		/// </summary>
		private void linkCodeplex_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            System.Diagnostics.Process.Start("http://bitly.com/dKNeC5?r=bb");
		}

		private void linkGalvaDor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            System.Diagnostics.Process.Start("http://www.toolmaker.example");
		}

		private void linkMirelin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            System.Diagnostics.Process.Start("http://www.vendor.example");
		}

		private void linkGoogleData_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            System.Diagnostics.Process.Start("http://bitly.com/nFWsUy?r=bb");
		}

		private void linkApacheLicense_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            System.Diagnostics.Process.Start("http://bitly.com/pBX1kE?r=bb");
		}

		/// <summary>
		/// Also fires when SetProfile binds the list and selects index 0, and when Load restores
		/// the saved profile.
		/// </summary>
		private void cbbProfile_SelectedIndexChanged(object sender, EventArgs e)
		{
			GetSegemnts();
		}


		/// <summary>
		/// On OK, stores the chosen path and rebuilds the list from it; cancelling leaves the path
		/// and the list unchanged.
		/// </summary>
		private void btnOpenDimensions_Click(object sender, EventArgs e)
		{
			if (this.ofdDimensions.ShowDialog() == DialogResult.OK)
			{
				this.DimensionsPath = ofdDimensions.FileName;
				BuildDimensions();
			}
		}

		private void btnOpenMetrics_Click(object sender, EventArgs e)
		{
			if (this.ofdMetrics.ShowDialog() == DialogResult.OK)
			{
				this.MetricsPath = ofdMetrics.FileName;
				BuildMetrics();
			}
		}

		/// <summary>
		/// An emptied box resets to the embedded definitions. Typed non-empty text is not copied
		/// into DimensionsPath here, so the rebuild reads the path the field already holds.
		/// </summary>
		private void txtDimensionsPath_Leave(object sender, EventArgs e)
		{
			if (String.IsNullOrEmpty(txtDimensionsPath.Text))
			{
				this.DimensionsPath = null;
				txtDimensionsPath.Text = "<Embedded Resource>";
			}
			BuildDimensions();
		}

		/// <summary>
		/// Metric counterpart of txtDimensionsPath_Leave.
		/// </summary>
		private void txtMetricsPath_Leave(object sender, EventArgs e)
		{
			if (String.IsNullOrEmpty(txtMetricsPath.Text))
			{
				this.MetricsPath = null;
				txtMetricsPath.Text = "<Embedded Resource>";
			}
			BuildMetrics();
		}
	}
}
