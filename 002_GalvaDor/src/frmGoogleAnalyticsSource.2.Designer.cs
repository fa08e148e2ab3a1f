using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;

using Google.GData.Analytics;
using Google.GData.Client;


namespace GalvaDor
{
    public class frmGoogleAnalyticsSource : Form
    {

        #region "Constants"
        
        private const Int32 MaxPreviewRows = 200;

        private const string AppName = "SSIS GoogleAnalyticsSource";

        #endregion "Constants"

        #region "Members"

        private IDTSComponentMetaData100 _dtsComponentMetadata;
        private IServiceProvider _service;
        private Variables _variables;
        private Connections _connections;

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

        AnalyticsService Service = null;
        GoogleMetrics gaMet = null;
        GoogleDimensions gaDim = null;
        DataFeed feed = null;
        Boolean _Login = false;

        #endregion "Members"

        #region "Constructor"

        public frmGoogleAnalyticsSource(IDTSComponentMetaData100 dtsComponentMetadata, IServiceProvider serviceProvider, Variables variables, Connections connections)
        {
            InitializeComponent();

            _dtsComponentMetadata = dtsComponentMetadata;
            _service = serviceProvider;
            _variables = variables;
            _connections = connections;
        }

        #endregion "Constructor"

        #region Designer generated code

        private System.ComponentModel.IContainer components = null;

 
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGoogleAnalyticsSource));
            this.cbbProfile = new System.Windows.Forms.ComboBox();
            this.lblProfile = new System.Windows.Forms.Label();
            this.btnPreview = new System.Windows.Forms.Button();
            this.tcConfig = new System.Windows.Forms.TabControl();
            this.tpConfiguration = new System.Windows.Forms.TabPage();
            this.btnOpenMetrics = new System.Windows.Forms.Button();
            this.btnOpenDimensions = new System.Windows.Forms.Button();
            this.txtMetricsPath = new System.Windows.Forms.TextBox();
            this.lblMetrics = new System.Windows.Forms.Label();
            this.txtDimensionsPath = new System.Windows.Forms.TextBox();
            this.lblDimensions = new System.Windows.Forms.Label();
            this.txtAPICode = new System.Windows.Forms.TextBox();
            this.lblAPICode = new System.Windows.Forms.Label();
            this.cbAPIVersion = new System.Windows.Forms.ComboBox();
            this.lblGoogleAPI = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUsername = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.tpDimensions = new System.Windows.Forms.TabPage();
            this.clbDimension = new System.Windows.Forms.CheckedListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtDimDescription = new System.Windows.Forms.TextBox();
            this.tpMetrics = new System.Windows.Forms.TabPage();
            this.clbMetrics = new System.Windows.Forms.CheckedListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtMetDescription = new System.Windows.Forms.TextBox();
            this.tpSegemnts = new System.Windows.Forms.TabPage();
            this.clbDefaultSegments = new System.Windows.Forms.ListBox();
            this.tpDimensionsFilter = new System.Windows.Forms.TabPage();
            this.btnDimensionFilter = new System.Windows.Forms.Button();
            this.txtDimensionFilter = new System.Windows.Forms.TextBox();
            this.cbDimensionOperator = new System.Windows.Forms.ComboBox();
            this.cbDimensionFilter = new System.Windows.Forms.ComboBox();
            this.dgvDimensionsFilter = new System.Windows.Forms.DataGridView();
            this.Dimension = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Operator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Expression = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Delete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tpMetricsFilter = new System.Windows.Forms.TabPage();
            this.btnAddMetricsFilter = new System.Windows.Forms.Button();
            this.txtMetricsFilter = new System.Windows.Forms.TextBox();
            this.cbMetricsOperator = new System.Windows.Forms.ComboBox();
            this.cbMetricsFilter = new System.Windows.Forms.ComboBox();
            this.dgvMetricsFilter = new System.Windows.Forms.DataGridView();
            this.tbcMetrics = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MetricsOperator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MetricsExpression = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MetricsFilterDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tpInfo = new System.Windows.Forms.TabPage();
            this.linkGalvaDor = new System.Windows.Forms.LinkLabel();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCodeplex = new System.Windows.Forms.Label();
            this.linkCodeplex = new System.Windows.Forms.LinkLabel();
            this.lblApacheLicense = new System.Windows.Forms.Label();
            this.lblProjectHomepage = new System.Windows.Forms.Label();
            this.linkApacheLicense = new System.Windows.Forms.LinkLabel();
            this.linkGoogleData = new System.Windows.Forms.LinkLabel();
            this.lblGDataApacheLicense = new System.Windows.Forms.Label();
            this.lblProjectSubTitle = new System.Windows.Forms.Label();
            this.lblGoogleGData = new System.Windows.Forms.Label();
            this.pbSSISGoogleAnalyticsLogo = new System.Windows.Forms.PictureBox();
            this.pbCodeplexLogo = new System.Windows.Forms.PictureBox();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.ofdDimensions = new System.Windows.Forms.OpenFileDialog();
            this.ofdMetrics = new System.Windows.Forms.OpenFileDialog();
            this.tcConfig.SuspendLayout();
            this.tpConfiguration.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tpDimensions.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tpMetrics.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tpSegemnts.SuspendLayout();
            this.tpDimensionsFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDimensionsFilter)).BeginInit();
            this.tpMetricsFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMetricsFilter)).BeginInit();
            this.tpInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSSISGoogleAnalyticsLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCodeplexLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // cbbProfile
            // 
            this.cbbProfile.FormattingEnabled = true;
            this.cbbProfile.Location = new System.Drawing.Point(79, 128);
            this.cbbProfile.Name = "cbbProfile";
            this.cbbProfile.Size = new System.Drawing.Size(401, 21);
            this.cbbProfile.TabIndex = 4;
            this.cbbProfile.SelectedIndexChanged += new System.EventHandler(this.cbbProfile_SelectedIndexChanged);
            // 
            // lblProfile
            // 
            this.lblProfile.AutoSize = true;
            this.lblProfile.Location = new System.Drawing.Point(2, 131);
            this.lblProfile.Name = "lblProfile";
            this.lblProfile.Size = new System.Drawing.Size(39, 13);
            this.lblProfile.TabIndex = 1;
            this.lblProfile.Text = "Profile:";
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(90, 399);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(72, 23);
            this.btnPreview.TabIndex = 14;
            this.btnPreview.Text = "&Preview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // tcConfig
            // 
            this.tcConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcConfig.Controls.Add(this.tpConfiguration);
            this.tcConfig.Controls.Add(this.tpDimensions);
            this.tcConfig.Controls.Add(this.tpMetrics);
            this.tcConfig.Controls.Add(this.tpSegemnts);
            this.tcConfig.Controls.Add(this.tpDimensionsFilter);
            this.tcConfig.Controls.Add(this.tpMetricsFilter);
            this.tcConfig.Controls.Add(this.tpInfo);
            this.tcConfig.Location = new System.Drawing.Point(12, 12);
            this.tcConfig.Margin = new System.Windows.Forms.Padding(0);
            this.tcConfig.Name = "tcConfig";
            this.tcConfig.SelectedIndex = 0;
            this.tcConfig.Size = new System.Drawing.Size(500, 382);
            this.tcConfig.TabIndex = 16;
            // 
            // tpConfiguration
            // 
            this.tpConfiguration.Controls.Add(this.btnOpenMetrics);
            this.tpConfiguration.Controls.Add(this.btnOpenDimensions);
            this.tpConfiguration.Controls.Add(this.txtMetricsPath);
            this.tpConfiguration.Controls.Add(this.lblMetrics);
            this.tpConfiguration.Controls.Add(this.txtDimensionsPath);
            this.tpConfiguration.Controls.Add(this.lblDimensions);
            this.tpConfiguration.Controls.Add(this.txtAPICode);
            this.tpConfiguration.Controls.Add(this.lblAPICode);
            this.tpConfiguration.Controls.Add(this.cbAPIVersion);
            this.tpConfiguration.Controls.Add(this.lblGoogleAPI);
            this.tpConfiguration.Controls.Add(this.groupBox1);
            this.tpConfiguration.Controls.Add(this.lblStartDate);
            this.tpConfiguration.Controls.Add(this.lblEndDate);
            this.tpConfiguration.Controls.Add(this.dtpStartDate);
            this.tpConfiguration.Controls.Add(this.dtpEndDate);
            this.tpConfiguration.Controls.Add(this.lblProfile);
            this.tpConfiguration.Controls.Add(this.cbbProfile);
            this.tpConfiguration.Location = new System.Drawing.Point(4, 22);
            this.tpConfiguration.Name = "tpConfiguration";
            this.tpConfiguration.Size = new System.Drawing.Size(492, 356);
            this.tpConfiguration.TabIndex = 0;
            this.tpConfiguration.Text = "Configuration";
            this.tpConfiguration.UseVisualStyleBackColor = true;
            // 
            // btnOpenMetrics
            // 
            this.btnOpenMetrics.Location = new System.Drawing.Point(455, 284);
            this.btnOpenMetrics.Name = "btnOpenMetrics";
            this.btnOpenMetrics.Size = new System.Drawing.Size(25, 23);
            this.btnOpenMetrics.TabIndex = 26;
            this.btnOpenMetrics.Text = "...";
            this.btnOpenMetrics.UseVisualStyleBackColor = true;
            this.btnOpenMetrics.Click += new System.EventHandler(this.btnOpenMetrics_Click);
            // 
            // btnOpenDimensions
            // 
            this.btnOpenDimensions.Location = new System.Drawing.Point(455, 258);
            this.btnOpenDimensions.Name = "btnOpenDimensions";
            this.btnOpenDimensions.Size = new System.Drawing.Size(25, 23);
            this.btnOpenDimensions.TabIndex = 25;
            this.btnOpenDimensions.Text = "...";
            this.btnOpenDimensions.UseVisualStyleBackColor = true;
            this.btnOpenDimensions.Click += new System.EventHandler(this.btnOpenDimensions_Click);
            // 
            // txtMetricsPath
            // 
            this.txtMetricsPath.Location = new System.Drawing.Point(79, 286);
            this.txtMetricsPath.Name = "txtMetricsPath";
            this.txtMetricsPath.Size = new System.Drawing.Size(370, 20);
            this.txtMetricsPath.TabIndex = 24;
            this.txtMetricsPath.Text = "<Embedded Resource>";
            this.txtMetricsPath.Leave += new System.EventHandler(this.txtMetricsPath_Leave);
            // 
            // lblMetrics
            // 
            this.lblMetrics.AutoSize = true;
            this.lblMetrics.Location = new System.Drawing.Point(3, 289);
            this.lblMetrics.Name = "lblMetrics";
            this.lblMetrics.Size = new System.Drawing.Size(44, 13);
            this.lblMetrics.TabIndex = 23;
            this.lblMetrics.Text = "Metrics:";
            // 
            // txtDimensionsPath
            // 
            this.txtDimensionsPath.Location = new System.Drawing.Point(79, 260);
            this.txtDimensionsPath.Name = "txtDimensionsPath";
            this.txtDimensionsPath.Size = new System.Drawing.Size(370, 20);
            this.txtDimensionsPath.TabIndex = 22;
            this.txtDimensionsPath.Text = "<Embedded Resource>";
            this.txtDimensionsPath.Leave += new System.EventHandler(this.txtDimensionsPath_Leave);
            // 
            // lblDimensions
            // 
            this.lblDimensions.AutoSize = true;
            this.lblDimensions.Location = new System.Drawing.Point(3, 263);
            this.lblDimensions.Name = "lblDimensions";
            this.lblDimensions.Size = new System.Drawing.Size(64, 13);
            this.lblDimensions.TabIndex = 21;
            this.lblDimensions.Text = "Dimensions:";
            // 
            // txtAPICode
            // 
            this.txtAPICode.Enabled = false;
            this.txtAPICode.Location = new System.Drawing.Point(79, 234);
            this.txtAPICode.Name = "txtAPICode";
            this.txtAPICode.Size = new System.Drawing.Size(401, 20);
            this.txtAPICode.TabIndex = 20;
            // 
            // lblAPICode
            // 
            this.lblAPICode.AutoSize = true;
            this.lblAPICode.Enabled = false;
            this.lblAPICode.Location = new System.Drawing.Point(3, 237);
            this.lblAPICode.Name = "lblAPICode";
            this.lblAPICode.Size = new System.Drawing.Size(55, 13);
            this.lblAPICode.TabIndex = 19;
            this.lblAPICode.Text = "API Code:";
            // 
            // cbAPIVersion
            // 
            this.cbAPIVersion.Enabled = false;
            this.cbAPIVersion.FormattingEnabled = true;
            this.cbAPIVersion.Items.AddRange(new object[] {
            "Core Reporting API Version 3.0",
            "Core Reporting API Version 2.4"});
            this.cbAPIVersion.Location = new System.Drawing.Point(79, 207);
            this.cbAPIVersion.Name = "cbAPIVersion";
            this.cbAPIVersion.Size = new System.Drawing.Size(401, 21);
            this.cbAPIVersion.TabIndex = 18;
            this.cbAPIVersion.Text = "Core Reporting API Version 2.4";
            // 
            // lblGoogleAPI
            // 
            this.lblGoogleAPI.AutoSize = true;
            this.lblGoogleAPI.Enabled = false;
            this.lblGoogleAPI.Location = new System.Drawing.Point(2, 210);
            this.lblGoogleAPI.Name = "lblGoogleAPI";
            this.lblGoogleAPI.Size = new System.Drawing.Size(64, 13);
            this.lblGoogleAPI.TabIndex = 17;
            this.lblGoogleAPI.Text = "Google API:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnLogin);
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.txtUsername);
            this.groupBox1.Controls.Add(this.lblPassword);
            this.groupBox1.Controls.Add(this.lblUsername);
            this.groupBox1.Location = new System.Drawing.Point(9, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(477, 116);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Google Analytics Login";
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(70, 83);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 23);
            this.btnLogin.TabIndex = 4;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(70, 57);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(401, 20);
            this.txtPassword.TabIndex = 3;
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(70, 27);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(401, 20);
            this.txtUsername.TabIndex = 2;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(6, 60);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(56, 13);
            this.lblPassword.TabIndex = 1;
            this.lblPassword.Text = "Password:";
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(6, 30);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(58, 13);
            this.lblUsername.TabIndex = 0;
            this.lblUsername.Text = "Username:";
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Location = new System.Drawing.Point(2, 161);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(58, 13);
            this.lblStartDate.TabIndex = 14;
            this.lblStartDate.Text = "Start Date:";
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new System.Drawing.Point(2, 187);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(55, 13);
            this.lblEndDate.TabIndex = 13;
            this.lblEndDate.Text = "End Date:";
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Location = new System.Drawing.Point(79, 155);
            this.dtpStartDate.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(401, 20);
            this.dtpStartDate.TabIndex = 11;
            this.dtpStartDate.Value = new System.DateTime(2010, 6, 1, 0, 0, 0, 0);
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Location = new System.Drawing.Point(79, 181);
            this.dtpEndDate.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(401, 20);
            this.dtpEndDate.TabIndex = 12;
            // 
            // tpDimensions
            // 
            this.tpDimensions.Controls.Add(this.clbDimension);
            this.tpDimensions.Controls.Add(this.panel1);
            this.tpDimensions.Location = new System.Drawing.Point(4, 22);
            this.tpDimensions.Margin = new System.Windows.Forms.Padding(0);
            this.tpDimensions.Name = "tpDimensions";
            this.tpDimensions.Size = new System.Drawing.Size(492, 356);
            this.tpDimensions.TabIndex = 1;
            this.tpDimensions.Text = "Dimensions";
            this.tpDimensions.UseVisualStyleBackColor = true;
            // 
            // clbDimension
            // 
            this.clbDimension.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbDimension.FormattingEnabled = true;
            this.clbDimension.Location = new System.Drawing.Point(0, 0);
            this.clbDimension.Name = "clbDimension";
            this.clbDimension.Size = new System.Drawing.Size(492, 289);
            this.clbDimension.TabIndex = 0;
            this.clbDimension.SelectedIndexChanged += new System.EventHandler(this.clbDimension_SelectedIndexChanged);
            this.clbDimension.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbDimension_ItemCheck);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightYellow;
            this.panel1.Controls.Add(this.txtDimDescription);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 289);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(492, 67);
            this.panel1.TabIndex = 1;
            // 
            // txtDimDescription
            // 
            this.txtDimDescription.BackColor = System.Drawing.Color.LightYellow;
            this.txtDimDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDimDescription.Location = new System.Drawing.Point(3, 6);
            this.txtDimDescription.Multiline = true;
            this.txtDimDescription.Name = "txtDimDescription";
            this.txtDimDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDimDescription.Size = new System.Drawing.Size(486, 58);
            this.txtDimDescription.TabIndex = 0;
            // 
            // tpMetrics
            // 
            this.tpMetrics.Controls.Add(this.clbMetrics);
            this.tpMetrics.Controls.Add(this.panel2);
            this.tpMetrics.Location = new System.Drawing.Point(4, 22);
            this.tpMetrics.Margin = new System.Windows.Forms.Padding(0);
            this.tpMetrics.Name = "tpMetrics";
            this.tpMetrics.Size = new System.Drawing.Size(492, 356);
            this.tpMetrics.TabIndex = 2;
            this.tpMetrics.Text = "Metrics";
            this.tpMetrics.UseVisualStyleBackColor = true;
            // 
            // clbMetrics
            // 
            this.clbMetrics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbMetrics.FormattingEnabled = true;
            this.clbMetrics.Items.AddRange(new object[] {
            ""});
            this.clbMetrics.Location = new System.Drawing.Point(0, 0);
            this.clbMetrics.Margin = new System.Windows.Forms.Padding(0);
            this.clbMetrics.Name = "clbMetrics";
            this.clbMetrics.Size = new System.Drawing.Size(492, 289);
            this.clbMetrics.TabIndex = 0;
            this.clbMetrics.SelectedIndexChanged += new System.EventHandler(this.clbMetrics_SelectedIndexChanged);
            this.clbMetrics.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbMetrics_ItemCheck);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightYellow;
            this.panel2.Controls.Add(this.txtMetDescription);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 289);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(492, 67);
            this.panel2.TabIndex = 2;
            // 
            // txtMetDescription
            // 
            this.txtMetDescription.BackColor = System.Drawing.Color.LightYellow;
            this.txtMetDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMetDescription.Location = new System.Drawing.Point(3, 6);
            this.txtMetDescription.Multiline = true;
            this.txtMetDescription.Name = "txtMetDescription";
            this.txtMetDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMetDescription.Size = new System.Drawing.Size(486, 58);
            this.txtMetDescription.TabIndex = 0;
            // 
            // tpSegemnts
            // 
            this.tpSegemnts.Controls.Add(this.clbDefaultSegments);
            this.tpSegemnts.Location = new System.Drawing.Point(4, 22);
            this.tpSegemnts.Name = "tpSegemnts";
            this.tpSegemnts.Size = new System.Drawing.Size(492, 356);
            this.tpSegemnts.TabIndex = 7;
            this.tpSegemnts.Text = "Segments";
            this.tpSegemnts.UseVisualStyleBackColor = true;
            // 
            // clbDefaultSegments
            // 
            this.clbDefaultSegments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clbDefaultSegments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbDefaultSegments.FormattingEnabled = true;
            this.clbDefaultSegments.Location = new System.Drawing.Point(0, 0);
            this.clbDefaultSegments.Name = "clbDefaultSegments";
            this.clbDefaultSegments.Size = new System.Drawing.Size(492, 351);
            this.clbDefaultSegments.TabIndex = 0;
            // 
            // tpDimensionsFilter
            // 
            this.tpDimensionsFilter.Controls.Add(this.btnDimensionFilter);
            this.tpDimensionsFilter.Controls.Add(this.txtDimensionFilter);
            this.tpDimensionsFilter.Controls.Add(this.cbDimensionOperator);
            this.tpDimensionsFilter.Controls.Add(this.cbDimensionFilter);
            this.tpDimensionsFilter.Controls.Add(this.dgvDimensionsFilter);
            this.tpDimensionsFilter.Location = new System.Drawing.Point(4, 22);
            this.tpDimensionsFilter.Name = "tpDimensionsFilter";
            this.tpDimensionsFilter.Size = new System.Drawing.Size(492, 356);
            this.tpDimensionsFilter.TabIndex = 4;
            this.tpDimensionsFilter.Text = "Dimensions Filter";
            this.tpDimensionsFilter.UseVisualStyleBackColor = true;
            // 
            // btnDimensionFilter
            // 
            this.btnDimensionFilter.Location = new System.Drawing.Point(451, 3);
            this.btnDimensionFilter.Name = "btnDimensionFilter";
            this.btnDimensionFilter.Size = new System.Drawing.Size(38, 23);
            this.btnDimensionFilter.TabIndex = 5;
            this.btnDimensionFilter.Text = "Add";
            this.btnDimensionFilter.UseVisualStyleBackColor = true;
            this.btnDimensionFilter.Click += new System.EventHandler(this.btnDimensionFilter_Click);
            // 
            // txtDimensionFilter
            // 
            this.txtDimensionFilter.Location = new System.Drawing.Point(274, 5);
            this.txtDimensionFilter.Name = "txtDimensionFilter";
            this.txtDimensionFilter.Size = new System.Drawing.Size(171, 20);
            this.txtDimensionFilter.TabIndex = 4;
            // 
            // cbDimensionOperator
            // 
            this.cbDimensionOperator.FormattingEnabled = true;
            this.cbDimensionOperator.Items.AddRange(new object[] {
            "==",
            "!=",
            "=~",
            "!~",
            "=@",
            "!@"});
            this.cbDimensionOperator.Location = new System.Drawing.Point(227, 3);
            this.cbDimensionOperator.Name = "cbDimensionOperator";
            this.cbDimensionOperator.Size = new System.Drawing.Size(41, 21);
            this.cbDimensionOperator.TabIndex = 3;
            this.cbDimensionOperator.Text = "==";
            // 
            // cbDimensionFilter
            // 
            this.cbDimensionFilter.FormattingEnabled = true;
            this.cbDimensionFilter.Location = new System.Drawing.Point(3, 3);
            this.cbDimensionFilter.Name = "cbDimensionFilter";
            this.cbDimensionFilter.Size = new System.Drawing.Size(218, 21);
            this.cbDimensionFilter.Sorted = true;
            this.cbDimensionFilter.TabIndex = 2;
            // 
            // dgvDimensionsFilter
            // 
            this.dgvDimensionsFilter.AllowUserToAddRows = false;
            this.dgvDimensionsFilter.AllowUserToResizeColumns = false;
            this.dgvDimensionsFilter.AllowUserToResizeRows = false;
            this.dgvDimensionsFilter.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDimensionsFilter.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDimensionsFilter.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDimensionsFilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDimensionsFilter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Dimension,
            this.Operator,
            this.Expression,
            this.Delete});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDimensionsFilter.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDimensionsFilter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvDimensionsFilter.Location = new System.Drawing.Point(0, 30);
            this.dgvDimensionsFilter.Name = "dgvDimensionsFilter";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDimensionsFilter.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDimensionsFilter.RowHeadersVisible = false;
            this.dgvDimensionsFilter.Size = new System.Drawing.Size(492, 326);
            this.dgvDimensionsFilter.TabIndex = 1;
            this.dgvDimensionsFilter.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDimensionsFilter_CellContentClick);
            // 
            // Dimension
            // 
            this.Dimension.HeaderText = "Dimension";
            this.Dimension.Name = "Dimension";
            this.Dimension.ReadOnly = true;
            // 
            // Operator
            // 
            this.Operator.HeaderText = "Operator";
            this.Operator.Name = "Operator";
            this.Operator.ReadOnly = true;
            // 
            // Expression
            // 
            this.Expression.HeaderText = "Expression";
            this.Expression.Name = "Expression";
            this.Expression.ReadOnly = true;
            // 
            // Delete
            // 
            this.Delete.HeaderText = "Delete";
            this.Delete.Name = "Delete";
            this.Delete.Text = "Delete";
            this.Delete.UseColumnTextForButtonValue = true;
            // 
            // tpMetricsFilter
            // 
            this.tpMetricsFilter.Controls.Add(this.btnAddMetricsFilter);
            this.tpMetricsFilter.Controls.Add(this.txtMetricsFilter);
            this.tpMetricsFilter.Controls.Add(this.cbMetricsOperator);
            this.tpMetricsFilter.Controls.Add(this.cbMetricsFilter);
            this.tpMetricsFilter.Controls.Add(this.dgvMetricsFilter);
            this.tpMetricsFilter.Location = new System.Drawing.Point(4, 22);
            this.tpMetricsFilter.Name = "tpMetricsFilter";
            this.tpMetricsFilter.Size = new System.Drawing.Size(492, 356);
            this.tpMetricsFilter.TabIndex = 6;
            this.tpMetricsFilter.Text = "Metrics Filter";
            this.tpMetricsFilter.UseVisualStyleBackColor = true;
            // 
            // btnAddMetricsFilter
            // 
            this.btnAddMetricsFilter.Location = new System.Drawing.Point(451, 3);
            this.btnAddMetricsFilter.Name = "btnAddMetricsFilter";
            this.btnAddMetricsFilter.Size = new System.Drawing.Size(38, 23);
            this.btnAddMetricsFilter.TabIndex = 9;
            this.btnAddMetricsFilter.Text = "Add";
            this.btnAddMetricsFilter.UseVisualStyleBackColor = true;
            this.btnAddMetricsFilter.Click += new System.EventHandler(this.btnAddMetricsFilter_Click);
            // 
            // txtMetricsFilter
            // 
            this.txtMetricsFilter.Location = new System.Drawing.Point(274, 5);
            this.txtMetricsFilter.Name = "txtMetricsFilter";
            this.txtMetricsFilter.Size = new System.Drawing.Size(171, 20);
            this.txtMetricsFilter.TabIndex = 8;
            // 
            // cbMetricsOperator
            // 
            this.cbMetricsOperator.FormattingEnabled = true;
            this.cbMetricsOperator.Items.AddRange(new object[] {
            "==",
            "!=",
            ">",
            "<",
            ">=",
            "<="});
            this.cbMetricsOperator.Location = new System.Drawing.Point(227, 3);
            this.cbMetricsOperator.Name = "cbMetricsOperator";
            this.cbMetricsOperator.Size = new System.Drawing.Size(41, 21);
            this.cbMetricsOperator.TabIndex = 7;
            this.cbMetricsOperator.Text = "==";
            // 
            // cbMetricsFilter
            // 
            this.cbMetricsFilter.FormattingEnabled = true;
            this.cbMetricsFilter.Location = new System.Drawing.Point(3, 3);
            this.cbMetricsFilter.Name = "cbMetricsFilter";
            this.cbMetricsFilter.Size = new System.Drawing.Size(218, 21);
            this.cbMetricsFilter.TabIndex = 6;
            // 
            // dgvMetricsFilter
            // 
            this.dgvMetricsFilter.AllowUserToAddRows = false;
            this.dgvMetricsFilter.AllowUserToResizeColumns = false;
            this.dgvMetricsFilter.AllowUserToResizeRows = false;
            this.dgvMetricsFilter.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMetricsFilter.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMetricsFilter.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvMetricsFilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMetricsFilter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tbcMetrics,
            this.MetricsOperator,
            this.MetricsExpression,
            this.MetricsFilterDelete});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMetricsFilter.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvMetricsFilter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvMetricsFilter.Location = new System.Drawing.Point(0, 30);
            this.dgvMetricsFilter.Name = "dgvMetricsFilter";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMetricsFilter.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvMetricsFilter.RowHeadersVisible = false;
            this.dgvMetricsFilter.Size = new System.Drawing.Size(492, 326);
            this.dgvMetricsFilter.TabIndex = 0;
            this.dgvMetricsFilter.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMetricsFilter_CellContentClick);
            // 
            // tbcMetrics
            // 
            this.tbcMetrics.HeaderText = "Metrics";
            this.tbcMetrics.Name = "Metrics";
            this.tbcMetrics.ReadOnly = true;
            // 
            // MetricsOperator
            // 
            this.MetricsOperator.HeaderText = "Operator";
            this.MetricsOperator.Name = "MetricsOperator";
            this.MetricsOperator.ReadOnly = true;
            // 
            // MetricsExpression
            // 
            this.MetricsExpression.HeaderText = "Expression";
            this.MetricsExpression.Name = "MetricsExpression";
            this.MetricsExpression.ReadOnly = true;
            // 
            // MetricsFilterDelete
            // 
            this.MetricsFilterDelete.HeaderText = "Delete";
            this.MetricsFilterDelete.Name = "MetricsFilterDelete";
            this.MetricsFilterDelete.Text = "Delete";
            this.MetricsFilterDelete.UseColumnTextForButtonValue = true;
            // 
            // tpInfo
            // 
            this.tpInfo.Controls.Add(this.linkGalvaDor);
            this.tpInfo.Controls.Add(this.lblAuthor);
            this.tpInfo.Controls.Add(this.lblVersion);
            this.tpInfo.Controls.Add(this.lblCodeplex);
            this.tpInfo.Controls.Add(this.linkCodeplex);
            this.tpInfo.Controls.Add(this.lblApacheLicense);
            this.tpInfo.Controls.Add(this.lblProjectHomepage);
            this.tpInfo.Controls.Add(this.linkApacheLicense);
            this.tpInfo.Controls.Add(this.linkGoogleData);
            this.tpInfo.Controls.Add(this.lblGDataApacheLicense);
            this.tpInfo.Controls.Add(this.lblProjectSubTitle);
            this.tpInfo.Controls.Add(this.lblGoogleGData);
            this.tpInfo.Controls.Add(this.pbSSISGoogleAnalyticsLogo);
            this.tpInfo.Controls.Add(this.pbCodeplexLogo);
            this.tpInfo.Location = new System.Drawing.Point(4, 22);
            this.tpInfo.Name = "tpInfo";
            this.tpInfo.Size = new System.Drawing.Size(492, 356);
            this.tpInfo.TabIndex = 5;
            this.tpInfo.Text = "Info";
            this.tpInfo.UseVisualStyleBackColor = true;
            // 
            // linkGalvaDor
            // 
            this.linkGalvaDor.AutoSize = true;
            this.linkGalvaDor.Location = new System.Drawing.Point(6, 178);
            this.linkGalvaDor.Name = "linkGalvaDor";
            this.linkGalvaDor.Size = new System.Drawing.Size(161, 13);
            this.linkGalvaDor.TabIndex = 22;
            this.linkGalvaDor.TabStop = true;
            this.linkGalvaDor.Text = "http://www.etl-tools.example";
            this.linkGalvaDor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGalvaDor_LinkClicked);
            // 
            // lblAuthor
            // 
            this.lblAuthor.AutoSize = true;
            this.lblAuthor.Location = new System.Drawing.Point(6, 159);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(104, 13);
            this.lblAuthor.TabIndex = 20;
            this.lblAuthor.Text = "by Alex Sample";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(6, 138);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(90, 13);
            this.lblVersion.TabIndex = 19;
            this.lblVersion.Text = "Version 1.2 beta";
            // 
            // lblCodeplex
            // 
            this.lblCodeplex.AutoSize = true;
            this.lblCodeplex.Location = new System.Drawing.Point(6, 94);
            this.lblCodeplex.Name = "lblCodeplex";
            this.lblCodeplex.Size = new System.Drawing.Size(294, 13);
            this.lblCodeplex.TabIndex = 18;
            this.lblCodeplex.Text = "This project is hosted on Codplex and licensed under MS-PL.";
            // 
            // linkCodeplex
            // 
            this.linkCodeplex.AutoSize = true;
            this.linkCodeplex.Location = new System.Drawing.Point(6, 117);
            this.linkCodeplex.Name = "linkCodeplex";
            this.linkCodeplex.Size = new System.Drawing.Size(185, 13);
            this.linkCodeplex.TabIndex = 17;
            this.linkCodeplex.TabStop = true;
            this.linkCodeplex.Text = "http://analyticssource.codeplex.com/";
            this.linkCodeplex.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCodeplex_LinkClicked);
            // 
            // lblApacheLicense
            // 
            this.lblApacheLicense.AutoSize = true;
            this.lblApacheLicense.Location = new System.Drawing.Point(6, 329);
            this.lblApacheLicense.Name = "lblApacheLicense";
            this.lblApacheLicense.Size = new System.Drawing.Size(87, 13);
            this.lblApacheLicense.TabIndex = 10;
            this.lblApacheLicense.Text = "Apache License:";
            // 
            // lblProjectHomepage
            // 
            this.lblProjectHomepage.AutoSize = true;
            this.lblProjectHomepage.Location = new System.Drawing.Point(6, 308);
            this.lblProjectHomepage.Name = "lblProjectHomepage";
            this.lblProjectHomepage.Size = new System.Drawing.Size(98, 13);
            this.lblProjectHomepage.TabIndex = 9;
            this.lblProjectHomepage.Text = "Project Homepage:";
            // 
            // linkApacheLicense
            // 
            this.linkApacheLicense.AutoSize = true;
            this.linkApacheLicense.Location = new System.Drawing.Point(110, 329);
            this.linkApacheLicense.Name = "linkApacheLicense";
            this.linkApacheLicense.Size = new System.Drawing.Size(230, 13);
            this.linkApacheLicense.TabIndex = 6;
            this.linkApacheLicense.TabStop = true;
            this.linkApacheLicense.Text = "http://www.apache.org/licenses/LICENSE-2.0";
            this.linkApacheLicense.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkApacheLicense_LinkClicked);
            // 
            // linkGoogleData
            // 
            this.linkGoogleData.AutoSize = true;
            this.linkGoogleData.Location = new System.Drawing.Point(110, 308);
            this.linkGoogleData.Name = "linkGoogleData";
            this.linkGoogleData.Size = new System.Drawing.Size(203, 13);
            this.linkGoogleData.TabIndex = 5;
            this.linkGoogleData.TabStop = true;
            this.linkGoogleData.Text = "http://code.google.com/p/google-gdata/";
            this.linkGoogleData.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGoogleData_LinkClicked);
            // 
            // lblGDataApacheLicense
            // 
            this.lblGDataApacheLicense.AutoSize = true;
            this.lblGDataApacheLicense.Location = new System.Drawing.Point(6, 273);
            this.lblGDataApacheLicense.Name = "lblGDataApacheLicense";
            this.lblGDataApacheLicense.Size = new System.Drawing.Size(386, 26);
            this.lblGDataApacheLicense.TabIndex = 4;
            this.lblGDataApacheLicense.Text = "The \"SSIS GoogleAnalyticsSource\" uses the google-gdata .NET library which is \r\nlic" +
                "ensed under the Apache 2.0 License.";
            // 
            // lblProjectSubTitle
            // 
            this.lblProjectSubTitle.AutoSize = true;
            this.lblProjectSubTitle.Location = new System.Drawing.Point(3, 250);
            this.lblProjectSubTitle.Name = "lblProjectSubTitle";
            this.lblProjectSubTitle.Size = new System.Drawing.Size(181, 13);
            this.lblProjectSubTitle.TabIndex = 3;
            this.lblProjectSubTitle.Text = ".NET library for the Google Data API ";
            // 
            // lblGoogleGData
            // 
            this.lblGoogleGData.AutoSize = true;
            this.lblGoogleGData.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGoogleGData.Location = new System.Drawing.Point(3, 230);
            this.lblGoogleGData.Name = "lblGoogleGData";
            this.lblGoogleGData.Size = new System.Drawing.Size(115, 20);
            this.lblGoogleGData.TabIndex = 2;
            this.lblGoogleGData.Text = "google-gdata";
            // 
            // pbSSISGoogleAnalyticsLogo
            // 
            this.pbSSISGoogleAnalyticsLogo.Image = global::GalvaDor.Properties.Resources.SSIS_GoogleAnalyticsSource88;
            this.pbSSISGoogleAnalyticsLogo.Location = new System.Drawing.Point(401, 3);
            this.pbSSISGoogleAnalyticsLogo.Name = "pbSSISGoogleAnalyticsLogo";
            this.pbSSISGoogleAnalyticsLogo.Size = new System.Drawing.Size(88, 88);
            this.pbSSISGoogleAnalyticsLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbSSISGoogleAnalyticsLogo.TabIndex = 23;
            this.pbSSISGoogleAnalyticsLogo.TabStop = false;
            // 
            // pbCodeplexLogo
            // 
            this.pbCodeplexLogo.Image = global::GalvaDor.Properties.Resources.logo_home;
            this.pbCodeplexLogo.Location = new System.Drawing.Point(3, 3);
            this.pbCodeplexLogo.Name = "pbCodeplexLogo";
            this.pbCodeplexLogo.Size = new System.Drawing.Size(248, 88);
            this.pbCodeplexLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCodeplexLogo.TabIndex = 7;
            this.pbCodeplexLogo.TabStop = false;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(12, 399);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(72, 23);
            this.btnTest.TabIndex = 5;
            this.btnTest.Text = "&Test";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(436, 399);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(358, 399);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 23);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ofdDimensions
            // 
            this.ofdDimensions.FileName = "Dimensions.xml";
            this.ofdDimensions.Filter = "XML files|*.xml|All files|*.*";
            // 
            // ofdMetrics
            // 
            this.ofdMetrics.FileName = "Metrics.xml";
            this.ofdMetrics.Filter = "XML files|*.xml|All files|*.*";
            // 
            // frmGoogleAnalyticsSource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 434);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tcConfig);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(540, 472);
            this.MinimumSize = new System.Drawing.Size(540, 472);
            this.Name = "frmGoogleAnalyticsSource";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = AppName;
            this.Load += new System.EventHandler(this.frmGoogleAnalyticsSource_Load);
            this.tcConfig.ResumeLayout(false);
            this.tpConfiguration.ResumeLayout(false);
            this.tpConfiguration.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tpDimensions.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tpMetrics.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tpSegemnts.ResumeLayout(false);
            this.tpDimensionsFilter.ResumeLayout(false);
            this.tpDimensionsFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDimensionsFilter)).EndInit();
            this.tpMetricsFilter.ResumeLayout(false);
            this.tpMetricsFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMetricsFilter)).EndInit();
            this.tpInfo.ResumeLayout(false);
            this.tpInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSSISGoogleAnalyticsLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCodeplexLogo)).EndInit();
            this.ResumeLayout(false);

        }
        
        #endregion

        private ComboBox cbbProfile;
        private Label lblProfile;
        private Button btnPreview;
        private TabControl tcConfig;
        private TabPage tpConfiguration;
        private TabPage tpDimensions;
        private Label lblStartDate;
        private Label lblEndDate;
        private DateTimePicker dtpStartDate;
        private DateTimePicker dtpEndDate;
        private CheckedListBox clbDimension;
        private TabPage tpMetrics;
        private GroupBox groupBox1;
        private Button btnTest;
        private TextBox txtPassword;
        private TextBox txtUsername;
        private Label lblPassword;
        private Label lblUsername;
        private Button btnCancel;
        private Button btnOK;
        private CheckedListBox clbMetrics;
        private TabPage tpDimensionsFilter;
        private TabPage tpInfo;
        private Label lblProjectSubTitle;
        private Label lblGoogleGData;
        private LinkLabel linkApacheLicense;
        private LinkLabel linkGoogleData;
        private Label lblGDataApacheLicense;
        private PictureBox pbCodeplexLogo;
        private PictureBox pbSSISGoogleAnalyticsLogo;
        private TabPage tpMetricsFilter;
        private DataGridView dgvMetricsFilter;
        private DataGridView dgvDimensionsFilter;
        private Label lblApacheLicense;
        private Label lblProjectHomepage;
        private Button btnDimensionFilter;
        private TextBox txtDimensionFilter;
        private ComboBox cbDimensionOperator;
        private ComboBox cbDimensionFilter;
        private Button btnAddMetricsFilter;
        private TextBox txtMetricsFilter;
        private ComboBox cbMetricsOperator;
        private ComboBox cbMetricsFilter;
        internal LinkLabel linkGalvaDor;
        internal Label lblAuthor;
        internal Label lblVersion;
        internal Label lblCodeplex;
        internal LinkLabel linkCodeplex;
        private DataGridViewTextBoxColumn Dimension;
        private DataGridViewTextBoxColumn Operator;
        private DataGridViewTextBoxColumn Expression;
        private DataGridViewButtonColumn Delete;
        private DataGridViewTextBoxColumn MetricsOperator;
        private DataGridViewTextBoxColumn MetricsExpression;
        private DataGridViewButtonColumn MetricsFilterDelete;
        private Panel panel1;
        private TextBox txtDimDescription;
        private Panel panel2;
        private TextBox txtMetDescription;
        private Button btnLogin;
        private TabPage tpSegemnts;
        private DataGridViewTextBoxColumn txtMetrics;
        private ListBox clbDefaultSegments;
        private Label lblGoogleAPI;
        private ComboBox cbAPIVersion;
        private Label lblAPICode;
        private TextBox txtAPICode;
        private TextBox txtDimensionsPath;
        private Label lblDimensions;
        private TextBox txtMetricsPath;
        private Label lblMetrics;
        private Button btnOpenDimensions;
        private Button btnOpenMetrics;
        private OpenFileDialog ofdDimensions;
        private OpenFileDialog ofdMetrics;
        private DataGridViewTextBoxColumn tbcMetrics;

        #endregion

        #region "Properties"

        private String ProfileID
        {
            get
            {
                try
                {
                    return this.cbbProfile.SelectedValue.ToString();
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                _profileId = value;
                this.cbbProfile.SelectedValue = _profileId;
            }
        }

        private String Username
        {
            get
            {
                _Username = this.txtUsername.Text;
                return _Username;
            }
            set
            {
                _Username = value;
                this.txtUsername.Text = value;
            }
        }

        private String Password
        {
            get
            {
                _Password = this.txtPassword.Text;
                return _Password;
            }
            set
            {
                _Password = value;
                this.txtPassword.Text = value;
            }
        }

        private String StartDate
        {
            get
            {
                _StartDate = this.dtpStartDate.Value.ToString("yyyy-MM-dd");
                return _StartDate;
            }
            set
            {
                _StartDate = value;
                this.dtpStartDate.Text = value;
            }
        }

        private String EndDate
        {
            get
            {
                _EndDate = this.dtpEndDate.Value.ToString("yyyy-MM-dd");
                return _EndDate;
            }
            set
            {
                this.dtpEndDate.Text = value;
                _EndDate = value;
            }
        }

        private String Dimensions
        {
            get
            {
                String _dimension = null;
                int _cnt = 0;
                foreach (DataRowView dr in clbDimension.CheckedItems)
                {
                    _cnt ++;
                    _dimension += dr[clbDimension.ValueMember].ToString();
                    if (_cnt < clbDimension.CheckedItems.Count)
                        _dimension += "|";
                }
                _Dimensions = _dimension;
                return _Dimensions;
            }
            set
            {
                string[] _dimensions = value.Split('|');

                int _dimIdx = 0;
                int[] _idx = new int[_dimensions.Length];
                int _cnt = 0;

                // find all checked Dimensions and set checked value
                foreach(DataRowView dr in clbDimension.Items )
                {
                    for (int _a = 0; _a <= _dimensions.Length - 1; _a++)
                    {
                        if (dr[clbDimension.ValueMember].ToString() == _dimensions[_a])
                        {
                            _idx[_cnt] = _dimIdx;
                            _cnt ++;
                        }
                    }
                    _dimIdx ++;
                }
                for (int _b = 0; _b < _cnt; _b++)
                {
                    clbDimension.SetItemChecked(_idx[_b], true);
                }
            }
        }

        private String Metrics
        {
            get
            {
                String _metric = null;
                int _cnt = 0;
                foreach (DataRowView dr in clbMetrics.CheckedItems)
                {
                    _cnt ++;
                    _metric += dr[clbMetrics.ValueMember].ToString();
                    if (_cnt < clbMetrics.CheckedItems.Count)
                        _metric += "|";
                }
                _Metrics = _metric;
                return _Metrics;
            }
            set
            {
                string[] _mets = value.Split('|');

                int _metIdx = 0;
                int[] _idx = new int[_mets.Length];
                int _cnt = 0;

                // find all checked Metrics and set checked value
                foreach (DataRowView dr in clbMetrics.Items)
                {
                    for (int _a = 0; _a <= _mets.Length - 1; _a++)
                    {
                        if (dr[clbMetrics.ValueMember].ToString() == _mets[_a])
                        {
                            _idx[_cnt] = _metIdx;
                            _cnt++;
                        }
                    }
                    _metIdx++;
                }
                for (int _b = 0; _b < _cnt; _b++)
                {
                    clbMetrics.SetItemChecked(_idx[_b], true);
                }
            }
        }

        private String DefaultSegments
        {
            get
            {
                try
                {
                    _DefaultSegments = this.clbDefaultSegments.SelectedValue.ToString();
                }
                catch (Exception)
                { }

                return _DefaultSegments;
            }
            set
            {
                try
                {
                    if (value == null)
                    {
                        this.clbDefaultSegments.SelectedValue = "gaid::-1";
                    }
                    else
                    {
                        this.clbDefaultSegments.SelectedValue = value.ToString();
                    }
                }
                catch (Exception)
                { }
            }
        }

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

        #endregion "Properties"

        #region Private

        
        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (Metrics != null && Dimensions != null)
            {
                Service = new AnalyticsService("SSISGoogleAnalytics");
                Service.setUserCredentials(this.txtUsername.Text, this.txtPassword.Text);

                DataQuery query = new DataQuery("https://www.googleapis.com/analytics/v2.4/data");

                // Query data feed
                query.Ids = ProfileID;
                query.Filters = GoogleAnalytics.FilterCombine(GetDimensionsFilter(false), GetMetricsFilter(false));
                query.Metrics = Metrics.Replace("|", ",");
                query.Dimensions = Dimensions.Replace("|", ",");
                query.Segment = DefaultSegments.Replace("|", ",");
                query.GAStartDate = this.dtpStartDate.Value.ToString("yyyy-MM-dd");
                query.GAEndDate = this.dtpEndDate.Value.ToString("yyyy-MM-dd");
                query.NumberToRetrieve = MaxPreviewRows;

                try
                {
                    frmPreview f = new frmPreview();
                    f.dtgaData = GoogleAnalytics.AsDataTable(Service.Query(query), query);
                    f.ShowDialog();
                }
                catch (Exception oEx)
                {
                    frmCustomError f = new frmCustomError();
                    f.PErrorText = oEx.ToString();
                    f.ShowDialog();
                }


            }
            else
            {
                MessageBox.Show("Please specify at least one Metric and one Dimension.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion Private

        #region Private Methods

        private void button1_Click_1(object sender, EventArgs e)
        {
            // Cancel.
            Close();
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                Connect(this.txtUsername.Text.ToString(), this.txtPassword.Text.ToString());
                MessageBox.Show("Connection is successful!");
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
                Connect(this.txtUsername.Text.ToString(), this.txtPassword.Text.ToString(), false);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void BuildDimensions()
        {
            gaDim = new GoogleDimensions(DimensionsPath);

            // Dimensions
            clbDimension.DataSource = gaDim.Dimensions;
            clbDimension.DisplayMember = "Name";
            clbDimension.ValueMember = "APIName";
        }

        private void BuildMetrics()
        {
            gaMet = new GoogleMetrics(MetricsPath);

            clbMetrics.DataSource = gaMet.Metrics;
            clbMetrics.DisplayMember = "Name";
            clbMetrics.ValueMember = "APIName";
        }

        private void frmGoogleAnalyticsSource_Load(object sender, EventArgs e)
        {
            // Set dimension
            if (_dtsComponentMetadata.CustomPropertyCollection["DimensionsPath"].Value != null)
            {
                DimensionsPath = _dtsComponentMetadata.CustomPropertyCollection["DimensionsPath"].Value.ToString();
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
            
            // Username
            if (_dtsComponentMetadata.CustomPropertyCollection["Username"].Value != null)
            {
                Username = _dtsComponentMetadata.CustomPropertyCollection["Username"].Value.ToString();
            }
            
            // Password
            if (_dtsComponentMetadata.CustomPropertyCollection["Password"].Value != null)
            {
                Password = _dtsComponentMetadata.CustomPropertyCollection["Password"].Value.ToString();
            }
            
            // StartDate
            if (_dtsComponentMetadata.CustomPropertyCollection["StartDate"].Value != null)
            {
                StartDate = _dtsComponentMetadata.CustomPropertyCollection["StartDate"].Value.ToString();
            }

            // EndDate
            if (_dtsComponentMetadata.CustomPropertyCollection["EndDate"].Value != null)
            {
                EndDate = _dtsComponentMetadata.CustomPropertyCollection["EndDate"].Value.ToString();
            }

            // Dimensions
            if (_dtsComponentMetadata.CustomPropertyCollection["Dimensions"].Value != null)
            {
                Dimensions = _dtsComponentMetadata.CustomPropertyCollection["Dimensions"].Value.ToString();
            }

            // DimensionsFilter
            if (_dtsComponentMetadata.CustomPropertyCollection["DimensionsFilter"].Value != null)
            {
                SetDimensionFilter(_dtsComponentMetadata.CustomPropertyCollection["DimensionsFilter"].Value.ToString());
            }

            // Metrics
            if (_dtsComponentMetadata.CustomPropertyCollection["Metrics"].Value != null)
            {
                Metrics = _dtsComponentMetadata.CustomPropertyCollection["Metrics"].Value.ToString();
            }
            
            // Metrics Filter
            if (_dtsComponentMetadata.CustomPropertyCollection["MetricsFilter"].Value != null)
            {
                SetMetricsFilter(_dtsComponentMetadata.CustomPropertyCollection["MetricsFilter"].Value.ToString());
            }

            // Login to Google Analytics and Populate Profile, Segment
            if ((_dtsComponentMetadata.CustomPropertyCollection["Username"].Value != null)
                    && (_dtsComponentMetadata.CustomPropertyCollection["Password"].Value != null))
            {
                Connect(
                        this.txtUsername.Text.ToString(),
                        this.txtPassword.Text.ToString(),
                        false);

                // Set Profile
                if (_dtsComponentMetadata.CustomPropertyCollection["Profile"].Value != null)
                {
                    ProfileID = _dtsComponentMetadata.CustomPropertyCollection["Profile"].Value.ToString();
                }

            }

            // DefaultSegments
            if (_dtsComponentMetadata.CustomPropertyCollection["DefaultSegments"].Value != null)
            {
                DefaultSegments = _dtsComponentMetadata.CustomPropertyCollection["DefaultSegments"].Value.ToString();
            }
            
            SetCBMetricsFilter();
            SetCBDimensionFilter();
        }

        private void clbDimension_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetCBDimensionFilter();

            DataRowView dr = (DataRowView)clbDimension.SelectedItem;
            this.txtDimDescription.Text = gaDim.GetDescription(dr["APIName"].ToString());
        }

        private void clbMetrics_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetCBMetricsFilter();
            
            DataRowView dr = (DataRowView)clbMetrics.SelectedItem;
            this.txtMetDescription.Text = gaMet.GetDescription(dr["APIName"].ToString());
        }

        private void SetCBMetricsFilter()
        {
            // Holt alle Selektierten Werte
            DataTable _MetricsFilter = new DataTable("MetricsFilter");

            DataColumn _ColumnName = new DataColumn("Name", System.Type.GetType("System.String"));
            _MetricsFilter.Columns.Add(_ColumnName);

            DataColumn _ColumnAPIName = new DataColumn("APIName", System.Type.GetType("System.String"));
            _MetricsFilter.Columns.Add(_ColumnAPIName);

            DataRow _rowMetrics;
            foreach (DataRowView dr in clbMetrics.CheckedItems)
            {
                _rowMetrics = _MetricsFilter.NewRow();
                _rowMetrics["Name"] = dr[clbMetrics.DisplayMember].ToString();
                _rowMetrics["APIName"] = dr[clbMetrics.ValueMember].ToString();
                _MetricsFilter.Rows.Add(_rowMetrics);
            }

            cbMetricsFilter.DataSource = _MetricsFilter; 
            cbMetricsFilter.DisplayMember = "Name";
            cbMetricsFilter.ValueMember = "APIName";
        }

        private void SetCBDimensionFilter()
        {
            DataTable _DimensionFilter = new DataTable("DimensionFilter");

            DataColumn _ColumnName = new DataColumn("Name", System.Type.GetType("System.String"));
            _DimensionFilter.Columns.Add(_ColumnName);

            DataColumn _ColumnAPIName = new DataColumn("APIName", System.Type.GetType("System.String"));
            _DimensionFilter.Columns.Add(_ColumnAPIName);

            DataRow _rowDimensions;
            foreach (DataRowView dr in clbDimension.CheckedItems)
            {
                _rowDimensions = _DimensionFilter.NewRow();
                _rowDimensions["Name"] = dr[clbDimension.DisplayMember].ToString();
                _rowDimensions["APIName"] = dr[clbDimension.ValueMember].ToString();
                _DimensionFilter.Rows.Add(_rowDimensions);
            }

            cbDimensionFilter.DataSource = _DimensionFilter;
            cbDimensionFilter.DisplayMember = "Name";
            cbDimensionFilter.ValueMember = "APIName";
        }

        private void btnDimensionFilter_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtDimensionFilter.Text))
            {
                MessageBox.Show("You must define an expression.", "Metrics Filter", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                dgvDimensionsFilter.Rows.Add(FilterRow(
                        cbDimensionFilter.Text.ToString(),
                        cbDimensionFilter.SelectedValue.ToString(),
                        cbDimensionOperator.Text.ToString(),
                        txtDimensionFilter.Text.ToString()));
        }

        private void btnAddMetricsFilter_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtMetricsFilter.Text))
            {
                MessageBox.Show("You must define an expression.", "Metrics Filter", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                dgvMetricsFilter.Rows.Add(FilterRow(
                        cbMetricsFilter.Text.ToString(),
                        cbMetricsFilter.SelectedValue.ToString(),
                        cbMetricsOperator.Text.ToString(),
                        txtMetricsFilter.Text.ToString()));
        }

        private void dgvMetricsFilter_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            if (e.ColumnIndex == dgvMetricsFilter.Columns["MetricsFilterDelete"].Index)
            {
                //Delete the current row
                dgvMetricsFilter.Rows.RemoveAt(e.RowIndex);
            }
        }

        private void dgvDimensionsFilter_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            if (e.ColumnIndex == dgvDimensionsFilter.Columns["Delete"].Index)
            {
                //Delete the current row
                dgvDimensionsFilter.Rows.RemoveAt(e.RowIndex);
            }
        }

        private void clbDimension_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
            {
            DataRowView Dimension = (DataRowView)clbDimension.Items[e.Index];
                foreach (DataRowView dr in clbMetrics.CheckedItems)
                {

                    if (gaDim.UnvalidMetrics(Dimension["APIName"].ToString(), dr[clbMetrics.ValueMember].ToString()) == true)
                    {
                        MessageBox.Show("The slected dimension \"" + Dimension["Name"].ToString() + "\" and selected metric \"" + dr[clbMetrics.DisplayMember].ToString() + "\" are not valid combinations.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.NewValue = CheckState.Unchecked;
                        break;
                    }
                }
            }
        }

        private void clbMetrics_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
            {
                DataRowView Metric = (DataRowView)clbMetrics.Items[e.Index];
                foreach (DataRowView dr in clbDimension.CheckedItems)
                {

                    if (gaDim.UnvalidMetrics(dr[clbDimension.ValueMember].ToString(), Metric["APIName"].ToString()) == true)
                    {
                        MessageBox.Show("The slected dimension \"" + dr[clbDimension.DisplayMember].ToString() + "\" and selected metric \"" + Metric["Name"].ToString() + "\" are not valid combinations.", AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.NewValue = CheckState.Unchecked;
                        break;
                    }
                }
            }
        }
        
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Metrics == null ||
                    Dimensions == null ||
                    Username == null ||
                    Password == null ||
                    ProfileID == null)
            {
                if (MessageBox.Show("There are configuration errors. Do you want to fix it now?", AppName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                _dtsComponentMetadata.CustomPropertyCollection["Username"].Value = Username;
                _dtsComponentMetadata.CustomPropertyCollection["Password"].Value = Password;
                _dtsComponentMetadata.CustomPropertyCollection["Profile"].Value = ProfileID;
                _dtsComponentMetadata.CustomPropertyCollection["Dimensions"].Value = Dimensions;
                _dtsComponentMetadata.CustomPropertyCollection["Metrics"].Value = Metrics;
                _dtsComponentMetadata.CustomPropertyCollection["DefaultSegments"].Value = DefaultSegments;
                _dtsComponentMetadata.CustomPropertyCollection["StartDate"].Value = StartDate;
                _dtsComponentMetadata.CustomPropertyCollection["EndDate"].Value = EndDate;
                _dtsComponentMetadata.CustomPropertyCollection["MetricsFilter"].Value = GetMetricsFilter(true);
                _dtsComponentMetadata.CustomPropertyCollection["DimensionsFilter"].Value = GetDimensionsFilter(true);
                _dtsComponentMetadata.CustomPropertyCollection["DimensionsPath"].Value = DimensionsPath;
                _dtsComponentMetadata.CustomPropertyCollection["MetricsPath"].Value = MetricsPath;

                this.DialogResult = DialogResult.OK;
            }
        }

        private void Connect(String Username, String Password)
        {
            Connect(Username, Password, true);
        }

        private void Connect(String Username, String Password, Boolean RaiseError)
        {
            if (!_Login)
            { 
            String strLoginURL = String.Format(
                "https://www.google.com/accounts/ClientLogin?accountType=GOOGLE&Email={0}&Passwd={1}&service=analytics&source={2}",
                Uri.EscapeDataString(Username),
                Uri.EscapeDataString(Password),
                "yourlog");

            HttpWebRequest httpLoginWebRequest = (HttpWebRequest)WebRequest.Create(strLoginURL);
            HttpWebResponse httpLoginWebResponse =
                (HttpWebResponse)httpLoginWebRequest.GetResponse();
            StreamReader sr =
                new StreamReader(httpLoginWebResponse.GetResponseStream());
            String authToken = sr.ReadToEnd();
            String auth = authToken.Substring(authToken.LastIndexOf("Auth=") + 5);

            // Request Profiles Feed
            strLoginURL = "https://www.googleapis.com/analytics/v2.4/management/accounts/~all/webproperties/~all/profiles";

            httpLoginWebRequest = (HttpWebRequest)WebRequest.Create(strLoginURL);
            httpLoginWebRequest.Headers.Add("Authorization", String.Format("GoogleLogin auth={0}", auth));
            httpLoginWebResponse = (HttpWebResponse)httpLoginWebRequest.GetResponse();

            XmlReaderSettings xmlSettings = new XmlReaderSettings();
            xmlSettings.DtdProcessing = DtdProcessing.Ignore;
            xmlSettings.XmlResolver = null;
            XDocument apiResult = XDocument.Load(XmlReader.Create(new StreamReader(httpLoginWebResponse.GetResponseStream()), xmlSettings));

            var items = from item in apiResult.Root.Elements("{http://www.w3.org/2005/Atom}entry")
                        select new
                        {
                            tableid = item.Elements("{http://schemas.google.com/analytics/2009}property").ElementAt(2).Attribute("value").Value,
                            profileid = item.Elements("{http://schemas.google.com/analytics/2009}property").ElementAt(4).Attribute("value").Value
                        };
            try
            {
                DataTable _Profile = new DataTable("Profile");
                DataColumn _Name = new DataColumn("Name", System.Type.GetType("System.String"));
                _Profile.Columns.Add(_Name);
                DataColumn _ID = new DataColumn("ID", System.Type.GetType("System.String"));
                _Profile.Columns.Add(_ID);
                DataRow row;
                foreach (var it in items)
                {
                    row = _Profile.NewRow();
                    row[0] = it.tableid;
                    row[1] = it.profileid;
                    _Profile.Rows.Add(row);
                }
                SetProfile(_Profile);
            _Login = true;
            }
            catch (Exception e)
            {
                if (RaiseError)
                {
                    MessageBox.Show("The connection could not be established." + e.ToString(), AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            _Login = false;
        }
            }
        }
            
        private void GetSegemnts()
        { 
            try
            {
            if (this.cbbProfile.SelectedValue.ToString() != null &&
             this.cbbProfile.SelectedValue.ToString() != "System.Data.DataRowView" &&
                this.cbbProfile.SelectedValue.ToString().Substring(0,2).ToUpper() == "GA" )
            {

                String strLoginURL = String.Format(
                    "https://www.google.com/accounts/ClientLogin?accountType=GOOGLE&Email={0}&Passwd={1}&service=analytics&source={2}",
                    Uri.EscapeDataString(Username),
                    Uri.EscapeDataString(Password),
                    "yourlog");
        
                HttpWebRequest httpLoginWebRequest = (HttpWebRequest)WebRequest.Create(strLoginURL);
                HttpWebResponse httpLoginWebResponse =
                    (HttpWebResponse)httpLoginWebRequest.GetResponse();
                StreamReader sr =
                    new StreamReader(httpLoginWebResponse.GetResponseStream());
                String authToken = sr.ReadToEnd();
                String auth = authToken.Substring(authToken.LastIndexOf("Auth=") + 5);
            
                // Request Segments Feed
                strLoginURL = "https://www.googleapis.com/analytics/v2.4/management/segments/";

                httpLoginWebRequest = (HttpWebRequest)WebRequest.Create(strLoginURL);
                httpLoginWebRequest.Headers.Add("Authorization", String.Format("GoogleLogin auth={0}", auth));
                httpLoginWebResponse = (HttpWebResponse)httpLoginWebRequest.GetResponse();

                XmlReaderSettings xmlSettings = new XmlReaderSettings();
                xmlSettings.DtdProcessing = DtdProcessing.Ignore;
                xmlSettings.XmlResolver = null;
                XDocument apiResult = XDocument.Load(XmlReader.Create(new StreamReader(httpLoginWebResponse.GetResponseStream()), xmlSettings));

                var items = from item in apiResult.Root.Elements("{http://www.w3.org/2005/Atom}entry")
                            select new
                            {
                                id = item.Elements("{http://schemas.google.com/analytics/2009}segment").ElementAt(0).Attribute("id").Value,
                                Name = item.Elements("{http://schemas.google.com/analytics/2009}segment").ElementAt(0).Attribute("name").Value
                            };

                DataTable _Segment = new DataTable("Profile");
                DataColumn _Name = new DataColumn("Name", System.Type.GetType("System.String"));
                _Segment.Columns.Add(_Name);
                DataColumn _ID = new DataColumn("ID", System.Type.GetType("System.String"));
                _Segment.Columns.Add(_ID);
                DataRow row;
                foreach (var it in items)
                {
                    row = _Segment.NewRow();
                    row[0] = it.Name;
                    row[1] = it.id;
                    _Segment.Rows.Add(row);
                }

                SetSegment(_Segment);
            }
            }
            catch (Exception e)
            {
                MessageBox.Show("Please connect to a valid account." + e.ToString(), AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SetProfile(DataTable AccountFeed)
        {
            cbbProfile.DataSource = AccountFeed;
            cbbProfile.ValueMember = "ID";
            cbbProfile.DisplayMember = "Name";
            cbbProfile.SelectedIndex = 0;
        }

        private void SetSegment(DataTable Segment)
        {
            try
            {
            clbDefaultSegments.DataSource = Segment;
            clbDefaultSegments.ValueMember = "ID";
            clbDefaultSegments.DisplayMember = "Name";
            clbDefaultSegments.Sorted = true;
            }
            catch (Exception)
            { }
        }

        private DataGridViewRow FilterRow(string Name, string APIName, string Operator, string Expression)
        {
            DataGridViewRow _Row = new DataGridViewRow();
            DataGridViewTextBoxCell _NameCell = new DataGridViewTextBoxCell();
            DataGridViewTextBoxCell _OperatorCell = new DataGridViewTextBoxCell();
            DataGridViewTextBoxCell _ExpressionCell = new DataGridViewTextBoxCell();

            _NameCell.Value = Name;
            _NameCell.Tag = APIName;
            _OperatorCell.Value = Operator;
            _ExpressionCell.Value = Expression;

            _Row.Cells.Add(_NameCell);
            _Row.Cells.Add(_OperatorCell);
            _Row.Cells.Add(_ExpressionCell);

            return _Row;
        }

        #endregion "Private Methods

        #region "DataTables"

        private DataTable ProfileDataTable(AccountFeed ac)
        {
            DataTable _AccountFeed = new DataTable("Profile");
            
            DataColumn _Name = new DataColumn("Name", System.Type.GetType("System.String"));
            _AccountFeed.Columns.Add(_Name);

            DataColumn _ID = new DataColumn("ID", System.Type.GetType("System.String"));
            _AccountFeed.Columns.Add(_ID);
            
            foreach (AccountEntry ae in ac.Entries)
            {
            DataRow row;
            row = _AccountFeed.NewRow();

            row[0] = ae.Title.Text.ToString();
                row[1] = ae.ProfileId.Value.ToString();
            _AccountFeed.Rows.Add(row);
            }
            return _AccountFeed;
        }

        private DataTable SegmentsDataTable(List<Segment> segment)
        {
            DataTable _Segments = new DataTable("Profile");
            
            DataColumn _Name = new DataColumn("Name", System.Type.GetType("System.String"));
            _Segments.Columns.Add(_Name);

            DataColumn _ID = new DataColumn("ID", System.Type.GetType("System.String"));
            _Segments.Columns.Add(_ID);

            if (segment.Count > 0)
            {
                DataRow row;
                foreach (Segment _segment in segment)
                {
                    row = _Segments.NewRow();

                    row[0] = _segment.Name;
                    row[1] = _segment.Id;

                    _Segments.Rows.Add(row);
                }
            }

            return _Segments;
        }
        #endregion "DataTables"

        #region "Metrics/Dimension Filter"

        private string GetDimensionsFilter(bool cpc)
        {
            string _DFilter = "";

            int t = 0;
            foreach (DataGridViewRow row in dgvDimensionsFilter.Rows)
            {
                if (cpc == true)
                {
                    _DFilter += row.Cells["Dimension"].Value.ToString() + "|"
                        + row.Cells["Dimension"].Tag.ToString() + "|"
                        + row.Cells["Operator"].Value.ToString() + "|"
                        + row.Cells["Expression"].Value.ToString() + ";";
                }
                else
                {
                    if (t > 0)
                        _DFilter += ";";

                    _DFilter += row.Cells["Dimension"].Tag.ToString()
                        + row.Cells["Operator"].Value.ToString()
                        + row.Cells["Expression"].Value.ToString();
                }
                t ++;
            }
            return _DFilter;
        }

        private void SetDimensionFilter(String Filter)
        {
            
            string[] _Filter = Filter.Split(';');

            for(int _i = 0; _i < _Filter.Length -1; _i ++)
            {
                string[] _SingleFilter = _Filter[_i].Split('|');

                if (_SingleFilter.Length != 4)
                {
                    MessageBox.Show("Invalid parameters were passed.");
                }
                else
                {
                    dgvDimensionsFilter.Rows.Add(FilterRow(
                        _SingleFilter[0], _SingleFilter[1], _SingleFilter[2], _SingleFilter[3]));
                }
            }
        }

        private void SetMetricsFilter(String Filter)
        {
            string[] _Filter = Filter.Split(';');

            for (int _i = 0; _i < _Filter.Length - 1; _i++)
            {
                string[] _SingleFilter = _Filter[_i].Split('|');

                if (_SingleFilter.Length != 4)
                {
                    MessageBox.Show("Invalid parameters were passed.");
                }
                else
                {
                    dgvMetricsFilter.Rows.Add(FilterRow(
                        _SingleFilter[0], _SingleFilter[1], _SingleFilter[2], _SingleFilter[3]));
                }
            }
        }

        private String GetMetricsFilter(bool cpc)
        {
            string _MFilter = "";
                
            int t = 0;
            foreach (DataGridViewRow row in dgvMetricsFilter.Rows)
            {
                if (cpc == true)
                {
                    _MFilter += row.Cells["Metrics"].Value.ToString() + "|"
                        + row.Cells["Metrics"].Tag.ToString() + "|"
                        + row.Cells["MetricsOperator"].Value.ToString() + "|"
                        + row.Cells["MetricsExpression"].Value.ToString() + ";";
                }
                else
                {
                    if (t > 0)
                        _MFilter += ";";

                    _MFilter += row.Cells["Metrics"].Tag.ToString()
                        + row.Cells["MetricsOperator"].Value.ToString()
                        + row.Cells["MetricsExpression"].Value.ToString();
                }
                t ++; 
            }
            return _MFilter;
        }


        #endregion "Metrics/Dimension Filter"

        #region "Email/Web Links"

        private void linkCodeplex_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://bitly.com/dKNeC5?r=bb");
        }

        private void linkGalvaDor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://bitly.com/aC8F6y?r=bb");
        }

        private void linkGoogleData_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://bitly.com/nFWsUy?r=bb");
        }

        private void linkApacheLicense_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://bitly.com/pBX1kE?r=bb");
        }
        #endregion "Email/Web Links"

        private void cbbProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetSegemnts();    
        }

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

        private void txtDimensionsPath_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtDimensionsPath.Text))
            {
                this.DimensionsPath = null;
                txtDimensionsPath.Text = "<Embedded Resource>";
            }
            BuildDimensions();
        }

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
