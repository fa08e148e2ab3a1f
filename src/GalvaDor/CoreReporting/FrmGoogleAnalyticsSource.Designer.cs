using System;
using System.Windows.Forms;

namespace GalvaDor
{
    partial class FrmGoogleAnalyticsSource
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGoogleAnalyticsSource));
            this.cbProfile = new System.Windows.Forms.ComboBox();
            this.lblProfile = new System.Windows.Forms.Label();
            this.btnPreview = new System.Windows.Forms.Button();
            this.tcConfig = new System.Windows.Forms.TabControl();
            this.tpConfiguration = new System.Windows.Forms.TabPage();
            this.gbGoogleOAuth = new System.Windows.Forms.GroupBox();
            this.btnSignOut = new System.Windows.Forms.Button();
            this.txtAccessToken = new System.Windows.Forms.TextBox();
            this.btnSignIn = new System.Windows.Forms.Button();
            this.lblAccessToken = new System.Windows.Forms.Label();
            this.txtExpires = new System.Windows.Forms.TextBox();
            this.lblExpires = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbAccount = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbWebProperty = new System.Windows.Forms.ComboBox();
            this.btnOpenMetrics = new System.Windows.Forms.Button();
            this.btnOpenDimensions = new System.Windows.Forms.Button();
            this.txtMetricsPath = new System.Windows.Forms.TextBox();
            this.lblMetrics = new System.Windows.Forms.Label();
            this.txtDimensionsPath = new System.Windows.Forms.TextBox();
            this.lblDimensions = new System.Windows.Forms.Label();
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
            this.colMetrics = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MetricsOperator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MetricsExpression = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MetricsFilterDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tpInfo = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.linkApache = new System.Windows.Forms.LinkLabel();
            this.linkZENVEDEX = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.linkGalvaDor = new System.Windows.Forms.LinkLabel();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCodeplex = new System.Windows.Forms.Label();
            this.linkCodeplex = new System.Windows.Forms.LinkLabel();
            this.lblApacheLicense = new System.Windows.Forms.Label();
            this.lblProjectHomepage = new System.Windows.Forms.Label();
            this.linkAnalyticsV3License = new System.Windows.Forms.LinkLabel();
            this.linkGoogleData = new System.Windows.Forms.LinkLabel();
            this.lblGDataApacheLicense = new System.Windows.Forms.Label();
            this.lblProjectSubTitle = new System.Windows.Forms.Label();
            this.lblGoogleGData = new System.Windows.Forms.Label();
            this.pbSSISGoogleAnalyticsLogo = new System.Windows.Forms.PictureBox();
            this.pbCodeplexLogo = new System.Windows.Forms.PictureBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.ofdDimensions = new System.Windows.Forms.OpenFileDialog();
            this.ofdMetrics = new System.Windows.Forms.OpenFileDialog();
            this.numPreview = new System.Windows.Forms.NumericUpDown();
            this.tcConfig.SuspendLayout();
            this.tpConfiguration.SuspendLayout();
            this.gbGoogleOAuth.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSSISGoogleAnalyticsLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCodeplexLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // cbProfile
            // 
            this.cbProfile.FormattingEnabled = true;
            this.cbProfile.Location = new System.Drawing.Point(101, 168);
            this.cbProfile.Name = "cbProfile";
            this.cbProfile.Size = new System.Drawing.Size(438, 21);
            this.cbProfile.TabIndex = 4;
            this.cbProfile.SelectedIndexChanged += new System.EventHandler(this.cbbProfile_SelectedIndexChanged);
            // 
            // lblProfile
            // 
            this.lblProfile.AutoSize = true;
            this.lblProfile.Location = new System.Drawing.Point(7, 171);
            this.lblProfile.Name = "lblProfile";
            this.lblProfile.Size = new System.Drawing.Size(39, 13);
            this.lblProfile.TabIndex = 1;
            this.lblProfile.Text = "Profile:";
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPreview.Location = new System.Drawing.Point(82, 399);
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
            this.tcConfig.HotTrack = true;
            this.tcConfig.Location = new System.Drawing.Point(12, 12);
            this.tcConfig.Margin = new System.Windows.Forms.Padding(0);
            this.tcConfig.Name = "tcConfig";
            this.tcConfig.SelectedIndex = 0;
            this.tcConfig.Size = new System.Drawing.Size(560, 382);
            this.tcConfig.TabIndex = 16;
            // 
            // tpConfiguration
            // 
            this.tpConfiguration.Controls.Add(this.gbGoogleOAuth);
            this.tpConfiguration.Controls.Add(this.label2);
            this.tpConfiguration.Controls.Add(this.cbAccount);
            this.tpConfiguration.Controls.Add(this.label1);
            this.tpConfiguration.Controls.Add(this.cbWebProperty);
            this.tpConfiguration.Controls.Add(this.btnOpenMetrics);
            this.tpConfiguration.Controls.Add(this.btnOpenDimensions);
            this.tpConfiguration.Controls.Add(this.txtMetricsPath);
            this.tpConfiguration.Controls.Add(this.lblMetrics);
            this.tpConfiguration.Controls.Add(this.txtDimensionsPath);
            this.tpConfiguration.Controls.Add(this.lblDimensions);
            this.tpConfiguration.Controls.Add(this.lblStartDate);
            this.tpConfiguration.Controls.Add(this.lblEndDate);
            this.tpConfiguration.Controls.Add(this.dtpStartDate);
            this.tpConfiguration.Controls.Add(this.dtpEndDate);
            this.tpConfiguration.Controls.Add(this.lblProfile);
            this.tpConfiguration.Controls.Add(this.cbProfile);
            this.tpConfiguration.Location = new System.Drawing.Point(4, 22);
            this.tpConfiguration.Name = "tpConfiguration";
            this.tpConfiguration.Size = new System.Drawing.Size(552, 356);
            this.tpConfiguration.TabIndex = 0;
            this.tpConfiguration.Text = "Configuration";
            this.tpConfiguration.UseVisualStyleBackColor = true;
            // 
            // gbGoogleOAuth
            // 
            this.gbGoogleOAuth.Controls.Add(this.btnSignOut);
            this.gbGoogleOAuth.Controls.Add(this.txtAccessToken);
            this.gbGoogleOAuth.Controls.Add(this.btnSignIn);
            this.gbGoogleOAuth.Controls.Add(this.lblAccessToken);
            this.gbGoogleOAuth.Controls.Add(this.txtExpires);
            this.gbGoogleOAuth.Controls.Add(this.lblExpires);
            this.gbGoogleOAuth.Location = new System.Drawing.Point(6, 8);
            this.gbGoogleOAuth.Name = "gbGoogleOAuth";
            this.gbGoogleOAuth.Size = new System.Drawing.Size(539, 100);
            this.gbGoogleOAuth.TabIndex = 38;
            this.gbGoogleOAuth.TabStop = false;
            this.gbGoogleOAuth.Text = "Google OAuth";
            // 
            // btnSignOut
            // 
            this.btnSignOut.Location = new System.Drawing.Point(442, 68);
            this.btnSignOut.Name = "btnSignOut";
            this.btnSignOut.Size = new System.Drawing.Size(91, 23);
            this.btnSignOut.TabIndex = 37;
            this.btnSignOut.Text = "Sign o&ut";
            this.btnSignOut.UseVisualStyleBackColor = true;
            this.btnSignOut.Click += new System.EventHandler(this.btnSignOut_Click);
            // 
            // txtAccessToken
            // 
            this.txtAccessToken.Location = new System.Drawing.Point(95, 16);
            this.txtAccessToken.Multiline = true;
            this.txtAccessToken.Name = "txtAccessToken";
            this.txtAccessToken.ReadOnly = true;
            this.txtAccessToken.Size = new System.Drawing.Size(438, 20);
            this.txtAccessToken.TabIndex = 32;
            // 
            // btnSignIn
            // 
            this.btnSignIn.Location = new System.Drawing.Point(345, 68);
            this.btnSignIn.Name = "btnSignIn";
            this.btnSignIn.Size = new System.Drawing.Size(91, 23);
            this.btnSignIn.TabIndex = 36;
            this.btnSignIn.Text = "&Sign in";
            this.btnSignIn.UseVisualStyleBackColor = true;
            this.btnSignIn.Click += new System.EventHandler(this.btnSignIn_Click);
            // 
            // lblAccessToken
            // 
            this.lblAccessToken.AutoSize = true;
            this.lblAccessToken.Location = new System.Drawing.Point(6, 19);
            this.lblAccessToken.Name = "lblAccessToken";
            this.lblAccessToken.Size = new System.Drawing.Size(79, 13);
            this.lblAccessToken.TabIndex = 33;
            this.lblAccessToken.Text = "Access Token:";
            // 
            // txtExpires
            // 
            this.txtExpires.Location = new System.Drawing.Point(95, 42);
            this.txtExpires.Name = "txtExpires";
            this.txtExpires.ReadOnly = true;
            this.txtExpires.Size = new System.Drawing.Size(438, 20);
            this.txtExpires.TabIndex = 35;
            // 
            // lblExpires
            // 
            this.lblExpires.AutoSize = true;
            this.lblExpires.Location = new System.Drawing.Point(6, 45);
            this.lblExpires.Name = "lblExpires";
            this.lblExpires.Size = new System.Drawing.Size(44, 13);
            this.lblExpires.TabIndex = 34;
            this.lblExpires.Text = "Expires:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 117);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "Account:";
            // 
            // cbAccount
            // 
            this.cbAccount.FormattingEnabled = true;
            this.cbAccount.Location = new System.Drawing.Point(101, 114);
            this.cbAccount.Name = "cbAccount";
            this.cbAccount.Size = new System.Drawing.Size(438, 21);
            this.cbAccount.TabIndex = 31;
            this.cbAccount.SelectedValueChanged += new System.EventHandler(this.cbAccount_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 144);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "WebProperty:";
            // 
            // cbWebProperty
            // 
            this.cbWebProperty.FormattingEnabled = true;
            this.cbWebProperty.Location = new System.Drawing.Point(101, 141);
            this.cbWebProperty.Name = "cbWebProperty";
            this.cbWebProperty.Size = new System.Drawing.Size(438, 21);
            this.cbWebProperty.TabIndex = 29;
            this.cbWebProperty.SelectedValueChanged += new System.EventHandler(this.cbWebProperty_SelectedValueChanged);
            // 
            // btnOpenMetrics
            // 
            this.btnOpenMetrics.Location = new System.Drawing.Point(514, 271);
            this.btnOpenMetrics.Name = "btnOpenMetrics";
            this.btnOpenMetrics.Size = new System.Drawing.Size(25, 23);
            this.btnOpenMetrics.TabIndex = 26;
            this.btnOpenMetrics.Text = "...";
            this.btnOpenMetrics.UseVisualStyleBackColor = true;
            this.btnOpenMetrics.Click += new System.EventHandler(this.btnOpenMetrics_Click);
            // 
            // btnOpenDimensions
            // 
            this.btnOpenDimensions.Location = new System.Drawing.Point(514, 245);
            this.btnOpenDimensions.Name = "btnOpenDimensions";
            this.btnOpenDimensions.Size = new System.Drawing.Size(25, 23);
            this.btnOpenDimensions.TabIndex = 25;
            this.btnOpenDimensions.Text = "...";
            this.btnOpenDimensions.UseVisualStyleBackColor = true;
            this.btnOpenDimensions.Click += new System.EventHandler(this.btnOpenDimensions_Click);
            // 
            // txtMetricsPath
            // 
            this.txtMetricsPath.Location = new System.Drawing.Point(101, 273);
            this.txtMetricsPath.Name = "txtMetricsPath";
            this.txtMetricsPath.Size = new System.Drawing.Size(407, 20);
            this.txtMetricsPath.TabIndex = 24;
            this.txtMetricsPath.Text = "<Embedded Resource>";
            this.txtMetricsPath.Leave += new System.EventHandler(this.txtMetricsPath_Leave);
            // 
            // lblMetrics
            // 
            this.lblMetrics.AutoSize = true;
            this.lblMetrics.Location = new System.Drawing.Point(7, 276);
            this.lblMetrics.Name = "lblMetrics";
            this.lblMetrics.Size = new System.Drawing.Size(44, 13);
            this.lblMetrics.TabIndex = 23;
            this.lblMetrics.Text = "Metrics:";
            // 
            // txtDimensionsPath
            // 
            this.txtDimensionsPath.Location = new System.Drawing.Point(101, 247);
            this.txtDimensionsPath.Name = "txtDimensionsPath";
            this.txtDimensionsPath.Size = new System.Drawing.Size(407, 20);
            this.txtDimensionsPath.TabIndex = 22;
            this.txtDimensionsPath.Text = "<Embedded Resource>";
            this.txtDimensionsPath.Leave += new System.EventHandler(this.txtDimensionsPath_Leave);
            // 
            // lblDimensions
            // 
            this.lblDimensions.AutoSize = true;
            this.lblDimensions.Location = new System.Drawing.Point(7, 250);
            this.lblDimensions.Name = "lblDimensions";
            this.lblDimensions.Size = new System.Drawing.Size(64, 13);
            this.lblDimensions.TabIndex = 21;
            this.lblDimensions.Text = "Dimensions:";
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Location = new System.Drawing.Point(7, 201);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(58, 13);
            this.lblStartDate.TabIndex = 14;
            this.lblStartDate.Text = "Start Date:";
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new System.Drawing.Point(7, 227);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(55, 13);
            this.lblEndDate.TabIndex = 13;
            this.lblEndDate.Text = "End Date:";
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Location = new System.Drawing.Point(101, 195);
            this.dtpStartDate.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(438, 20);
            this.dtpStartDate.TabIndex = 11;
            this.dtpStartDate.Value = new System.DateTime(2010, 6, 1, 0, 0, 0, 0);
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Location = new System.Drawing.Point(101, 221);
            this.dtpEndDate.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(438, 20);
            this.dtpEndDate.TabIndex = 12;
            // 
            // tpDimensions
            // 
            this.tpDimensions.Controls.Add(this.clbDimension);
            this.tpDimensions.Controls.Add(this.panel1);
            this.tpDimensions.Location = new System.Drawing.Point(4, 22);
            this.tpDimensions.Margin = new System.Windows.Forms.Padding(0);
            this.tpDimensions.Name = "tpDimensions";
            this.tpDimensions.Size = new System.Drawing.Size(552, 356);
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
            this.clbDimension.Size = new System.Drawing.Size(552, 289);
            this.clbDimension.TabIndex = 0;
            this.clbDimension.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbDimension_ItemCheck);
            this.clbDimension.SelectedIndexChanged += new System.EventHandler(this.clbDimension_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightYellow;
            this.panel1.Controls.Add(this.txtDimDescription);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 289);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(552, 67);
            this.panel1.TabIndex = 1;
            // 
            // txtDimDescription
            // 
            this.txtDimDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDimDescription.BackColor = System.Drawing.Color.LightYellow;
            this.txtDimDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDimDescription.Location = new System.Drawing.Point(3, 6);
            this.txtDimDescription.Multiline = true;
            this.txtDimDescription.Name = "txtDimDescription";
            this.txtDimDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDimDescription.Size = new System.Drawing.Size(546, 58);
            this.txtDimDescription.TabIndex = 0;
            // 
            // tpMetrics
            // 
            this.tpMetrics.Controls.Add(this.clbMetrics);
            this.tpMetrics.Controls.Add(this.panel2);
            this.tpMetrics.Location = new System.Drawing.Point(4, 22);
            this.tpMetrics.Margin = new System.Windows.Forms.Padding(0);
            this.tpMetrics.Name = "tpMetrics";
            this.tpMetrics.Size = new System.Drawing.Size(552, 356);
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
            this.clbMetrics.Size = new System.Drawing.Size(552, 289);
            this.clbMetrics.TabIndex = 0;
            this.clbMetrics.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbMetrics_ItemCheck);
            this.clbMetrics.SelectedIndexChanged += new System.EventHandler(this.clbMetrics_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightYellow;
            this.panel2.Controls.Add(this.txtMetDescription);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 289);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(552, 67);
            this.panel2.TabIndex = 2;
            // 
            // txtMetDescription
            // 
            this.txtMetDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMetDescription.BackColor = System.Drawing.Color.LightYellow;
            this.txtMetDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMetDescription.Location = new System.Drawing.Point(3, 6);
            this.txtMetDescription.Multiline = true;
            this.txtMetDescription.Name = "txtMetDescription";
            this.txtMetDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMetDescription.Size = new System.Drawing.Size(546, 58);
            this.txtMetDescription.TabIndex = 0;
            // 
            // tpSegemnts
            // 
            this.tpSegemnts.Controls.Add(this.clbDefaultSegments);
            this.tpSegemnts.Location = new System.Drawing.Point(4, 22);
            this.tpSegemnts.Name = "tpSegemnts";
            this.tpSegemnts.Size = new System.Drawing.Size(552, 356);
            this.tpSegemnts.TabIndex = 7;
            this.tpSegemnts.Text = "Segments";
            this.tpSegemnts.UseVisualStyleBackColor = true;
            // 
            // clbDefaultSegments
            // 
            this.clbDefaultSegments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbDefaultSegments.FormattingEnabled = true;
            this.clbDefaultSegments.Location = new System.Drawing.Point(0, 0);
            this.clbDefaultSegments.Name = "clbDefaultSegments";
            this.clbDefaultSegments.ScrollAlwaysVisible = true;
            this.clbDefaultSegments.Size = new System.Drawing.Size(552, 356);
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
            this.tpDimensionsFilter.Size = new System.Drawing.Size(552, 356);
            this.tpDimensionsFilter.TabIndex = 4;
            this.tpDimensionsFilter.Text = "Dimensions Filter";
            this.tpDimensionsFilter.UseVisualStyleBackColor = true;
            // 
            // btnDimensionFilter
            // 
            this.btnDimensionFilter.Location = new System.Drawing.Point(511, 3);
            this.btnDimensionFilter.Name = "btnDimensionFilter";
            this.btnDimensionFilter.Size = new System.Drawing.Size(38, 23);
            this.btnDimensionFilter.TabIndex = 5;
            this.btnDimensionFilter.Text = "Add";
            this.btnDimensionFilter.UseVisualStyleBackColor = true;
            this.btnDimensionFilter.Click += new System.EventHandler(this.btnDimensionFilter_Click);
            // 
            // txtDimensionFilter
            // 
            this.txtDimensionFilter.Location = new System.Drawing.Point(287, 5);
            this.txtDimensionFilter.Name = "txtDimensionFilter";
            this.txtDimensionFilter.Size = new System.Drawing.Size(218, 20);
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
            this.cbDimensionOperator.Location = new System.Drawing.Point(227, 5);
            this.cbDimensionOperator.Name = "cbDimensionOperator";
            this.cbDimensionOperator.Size = new System.Drawing.Size(54, 21);
            this.cbDimensionOperator.TabIndex = 3;
            this.cbDimensionOperator.Text = "==";
            // 
            // cbDimensionFilter
            // 
            this.cbDimensionFilter.FormattingEnabled = true;
            this.cbDimensionFilter.Location = new System.Drawing.Point(3, 5);
            this.cbDimensionFilter.Name = "cbDimensionFilter";
            this.cbDimensionFilter.Size = new System.Drawing.Size(218, 21);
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
            this.dgvDimensionsFilter.Size = new System.Drawing.Size(552, 326);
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
            this.tpMetricsFilter.Size = new System.Drawing.Size(552, 356);
            this.tpMetricsFilter.TabIndex = 6;
            this.tpMetricsFilter.Text = "Metrics Filter";
            this.tpMetricsFilter.UseVisualStyleBackColor = true;
            // 
            // btnAddMetricsFilter
            // 
            this.btnAddMetricsFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddMetricsFilter.Location = new System.Drawing.Point(511, 3);
            this.btnAddMetricsFilter.Name = "btnAddMetricsFilter";
            this.btnAddMetricsFilter.Size = new System.Drawing.Size(38, 23);
            this.btnAddMetricsFilter.TabIndex = 9;
            this.btnAddMetricsFilter.Text = "Add";
            this.btnAddMetricsFilter.UseVisualStyleBackColor = true;
            this.btnAddMetricsFilter.Click += new System.EventHandler(this.btnAddMetricsFilter_Click);
            // 
            // txtMetricsFilter
            // 
            this.txtMetricsFilter.Location = new System.Drawing.Point(287, 5);
            this.txtMetricsFilter.Name = "txtMetricsFilter";
            this.txtMetricsFilter.Size = new System.Drawing.Size(218, 20);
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
            this.cbMetricsOperator.Location = new System.Drawing.Point(227, 5);
            this.cbMetricsOperator.Name = "cbMetricsOperator";
            this.cbMetricsOperator.Size = new System.Drawing.Size(54, 21);
            this.cbMetricsOperator.TabIndex = 7;
            this.cbMetricsOperator.Text = "==";
            // 
            // cbMetricsFilter
            // 
            this.cbMetricsFilter.FormattingEnabled = true;
            this.cbMetricsFilter.Location = new System.Drawing.Point(3, 5);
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
            this.colMetrics,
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
            this.dgvMetricsFilter.Size = new System.Drawing.Size(552, 326);
            this.dgvMetricsFilter.TabIndex = 0;
            this.dgvMetricsFilter.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMetricsFilter_CellContentClick);
            // 
            // colMetrics
            // 
            this.colMetrics.HeaderText = "Metrics";
            this.colMetrics.Name = "colMetrics";
            this.colMetrics.ReadOnly = true;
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
            this.tpInfo.BackColor = System.Drawing.Color.White;
            this.tpInfo.Controls.Add(this.label3);
            this.tpInfo.Controls.Add(this.linkApache);
            this.tpInfo.Controls.Add(this.linkZENVEDEX);
            this.tpInfo.Controls.Add(this.pictureBox1);
            this.tpInfo.Controls.Add(this.linkGalvaDor);
            this.tpInfo.Controls.Add(this.lblAuthor);
            this.tpInfo.Controls.Add(this.lblVersion);
            this.tpInfo.Controls.Add(this.lblCodeplex);
            this.tpInfo.Controls.Add(this.linkCodeplex);
            this.tpInfo.Controls.Add(this.lblApacheLicense);
            this.tpInfo.Controls.Add(this.lblProjectHomepage);
            this.tpInfo.Controls.Add(this.linkAnalyticsV3License);
            this.tpInfo.Controls.Add(this.linkGoogleData);
            this.tpInfo.Controls.Add(this.lblGDataApacheLicense);
            this.tpInfo.Controls.Add(this.lblProjectSubTitle);
            this.tpInfo.Controls.Add(this.lblGoogleGData);
            this.tpInfo.Controls.Add(this.pbSSISGoogleAnalyticsLogo);
            this.tpInfo.Controls.Add(this.pbCodeplexLogo);
            this.tpInfo.Location = new System.Drawing.Point(4, 22);
            this.tpInfo.Name = "tpInfo";
            this.tpInfo.Size = new System.Drawing.Size(552, 356);
            this.tpInfo.TabIndex = 5;
            this.tpInfo.Text = "Info";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 332);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 13);
            this.label3.TabIndex = 36;
            this.label3.Text = "Apache License:";
            // 
            // linkApache
            // 
            this.linkApache.AutoSize = true;
            this.linkApache.Location = new System.Drawing.Point(110, 332);
            this.linkApache.Name = "linkApache";
            this.linkApache.Size = new System.Drawing.Size(230, 13);
            this.linkApache.TabIndex = 35;
            this.linkApache.TabStop = true;
            this.linkApache.Text = "http://www.apache.org/licenses/LICENSE-2.0";
            this.linkApache.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkApache_LinkClicked);
            // 
            // linkZENVEDEX
            // 
            this.linkZENVEDEX.AutoSize = true;
            this.linkZENVEDEX.Location = new System.Drawing.Point(6, 189);
            this.linkZENVEDEX.Name = "linkZENVEDEX";
            this.linkZENVEDEX.Size = new System.Drawing.Size(99, 13);
            this.linkZENVEDEX.TabIndex = 34;
            this.linkZENVEDEX.TabStop = true;
            this.linkZENVEDEX.Text = "http://www.zenvedex.example";
            this.linkZENVEDEX.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkZENVEDEX_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = global::GalvaDor.Properties.Resources.OAuth;
            this.pictureBox1.Location = new System.Drawing.Point(476, 217);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(51, 54);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 33;
            this.pictureBox1.TabStop = false;
            // 
            // linkGalvaDor
            // 
            this.linkGalvaDor.AutoSize = true;
            this.linkGalvaDor.Location = new System.Drawing.Point(6, 170);
            this.linkGalvaDor.Name = "linkGalvaDor";
            this.linkGalvaDor.Size = new System.Drawing.Size(161, 13);
            this.linkGalvaDor.TabIndex = 22;
            this.linkGalvaDor.TabStop = true;
            this.linkGalvaDor.Text = "http://www.galvador.example";
            this.linkGalvaDor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGalvaDor_LinkClicked);
            // 
            // lblAuthor
            // 
            this.lblAuthor.AutoSize = true;
            this.lblAuthor.Location = new System.Drawing.Point(6, 151);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(104, 13);
            this.lblAuthor.TabIndex = 20;
            this.lblAuthor.Text = "by Jane Doe";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(6, 132);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(102, 13);
            this.lblVersion.TabIndex = 19;
            this.lblVersion.Text = "Version 1.6.0.0 beta";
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
            this.linkCodeplex.Location = new System.Drawing.Point(6, 113);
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
            this.lblApacheLicense.Location = new System.Drawing.Point(6, 312);
            this.lblApacheLicense.Name = "lblApacheLicense";
            this.lblApacheLicense.Size = new System.Drawing.Size(67, 13);
            this.lblApacheLicense.TabIndex = 10;
            this.lblApacheLicense.Text = "Analytics v3:";
            // 
            // lblProjectHomepage
            // 
            this.lblProjectHomepage.AutoSize = true;
            this.lblProjectHomepage.Location = new System.Drawing.Point(6, 292);
            this.lblProjectHomepage.Name = "lblProjectHomepage";
            this.lblProjectHomepage.Size = new System.Drawing.Size(98, 13);
            this.lblProjectHomepage.TabIndex = 9;
            this.lblProjectHomepage.Text = "Project Homepage:";
            // 
            // linkAnalyticsV3License
            // 
            this.linkAnalyticsV3License.AutoSize = true;
            this.linkAnalyticsV3License.Location = new System.Drawing.Point(110, 312);
            this.linkAnalyticsV3License.Name = "linkAnalyticsV3License";
            this.linkAnalyticsV3License.Size = new System.Drawing.Size(288, 13);
            this.linkAnalyticsV3License.TabIndex = 6;
            this.linkAnalyticsV3License.TabStop = true;
            this.linkAnalyticsV3License.Text = "https://www.nuget.org/packages/Google.Apis.analytics.v3";
            this.linkAnalyticsV3License.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkApacheLicense_LinkClicked);
            // 
            // linkGoogleData
            // 
            this.linkGoogleData.AutoSize = true;
            this.linkGoogleData.Location = new System.Drawing.Point(110, 292);
            this.linkGoogleData.Name = "linkGoogleData";
            this.linkGoogleData.Size = new System.Drawing.Size(251, 13);
            this.linkGoogleData.TabIndex = 5;
            this.linkGoogleData.TabStop = true;
            this.linkGoogleData.Text = "http://code.google.com/p/google-api-dotnet-client/";
            this.linkGoogleData.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGoogleData_LinkClicked);
            // 
            // lblGDataApacheLicense
            // 
            this.lblGDataApacheLicense.AutoSize = true;
            this.lblGDataApacheLicense.Location = new System.Drawing.Point(6, 258);
            this.lblGDataApacheLicense.Name = "lblGDataApacheLicense";
            this.lblGDataApacheLicense.Size = new System.Drawing.Size(386, 26);
            this.lblGDataApacheLicense.TabIndex = 4;
            this.lblGDataApacheLicense.Text = "The \"SSIS GoogleAnalyticsSource\" uses the google-gdata .NET library which is \r\nlic" +
                "ensed under the Apache 2.0 License.";
            // 
            // lblProjectSubTitle
            // 
            this.lblProjectSubTitle.AutoSize = true;
            this.lblProjectSubTitle.Location = new System.Drawing.Point(6, 237);
            this.lblProjectSubTitle.Name = "lblProjectSubTitle";
            this.lblProjectSubTitle.Size = new System.Drawing.Size(172, 13);
            this.lblProjectSubTitle.TabIndex = 3;
            this.lblProjectSubTitle.Text = "Google APIs Client Library for .NET";
            // 
            // lblGoogleGData
            // 
            this.lblGoogleGData.AutoSize = true;
            this.lblGoogleGData.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGoogleGData.Location = new System.Drawing.Point(6, 217);
            this.lblGoogleGData.Name = "lblGoogleGData";
            this.lblGoogleGData.Size = new System.Drawing.Size(205, 20);
            this.lblGoogleGData.TabIndex = 2;
            this.lblGoogleGData.Text = "google-api-dotnet-client ";
            // 
            // pbSSISGoogleAnalyticsLogo
            // 
            this.pbSSISGoogleAnalyticsLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbSSISGoogleAnalyticsLogo.Image = global::GalvaDor.Properties.Resources.GoogleAnalyticsSource;
            this.pbSSISGoogleAnalyticsLogo.Location = new System.Drawing.Point(454, 3);
            this.pbSSISGoogleAnalyticsLogo.Name = "pbSSISGoogleAnalyticsLogo";
            this.pbSSISGoogleAnalyticsLogo.Size = new System.Drawing.Size(95, 88);
            this.pbSSISGoogleAnalyticsLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbSSISGoogleAnalyticsLogo.TabIndex = 23;
            this.pbSSISGoogleAnalyticsLogo.TabStop = false;
            // 
            // pbCodeplexLogo
            // 
            this.pbCodeplexLogo.Image = global::GalvaDor.Properties.Resources.LogoHome;
            this.pbCodeplexLogo.Location = new System.Drawing.Point(3, 3);
            this.pbCodeplexLogo.Name = "pbCodeplexLogo";
            this.pbCodeplexLogo.Size = new System.Drawing.Size(248, 88);
            this.pbCodeplexLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbCodeplexLogo.TabIndex = 7;
            this.pbCodeplexLogo.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(500, 399);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(422, 399);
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
            // numPreview
            // 
            this.numPreview.Location = new System.Drawing.Point(16, 401);
            this.numPreview.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numPreview.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPreview.Name = "numPreview";
            this.numPreview.Size = new System.Drawing.Size(60, 20);
            this.numPreview.TabIndex = 20;
            this.numPreview.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            // 
            // FrmGoogleAnalyticsSource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 433);
            this.Controls.Add(this.numPreview);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tcConfig);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(600, 472);
            this.MinimumSize = new System.Drawing.Size(600, 472);
            this.Name = "FrmGoogleAnalyticsSource";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SSIS GoogleAnalyticsSource";
            this.Load += new System.EventHandler(this.frmGoogleAnalyticsSource_Load);
            this.tcConfig.ResumeLayout(false);
            this.tpConfiguration.ResumeLayout(false);
            this.tpConfiguration.PerformLayout();
            this.gbGoogleOAuth.ResumeLayout(false);
            this.gbGoogleOAuth.PerformLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSSISGoogleAnalyticsLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCodeplexLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreview)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ComboBox cbProfile;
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
        private Button btnCancel;
        private Button btnOK;
        private CheckedListBox clbMetrics;
        private TabPage tpDimensionsFilter;
        private TabPage tpInfo;
        private Label lblProjectSubTitle;
        private Label lblGoogleGData;
        private LinkLabel linkAnalyticsV3License;
        private LinkLabel linkGoogleData;
        private Label lblGDataApacheLicense;
        private PictureBox pbCodeplexLogo;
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
        private Panel panel1;
        private TextBox txtDimDescription;
        private Panel panel2;
        private TextBox txtMetDescription;
        private TabPage tpSegemnts;
        private DataGridViewTextBoxColumn txtMetrics;
        private ListBox clbDefaultSegments;
        private TextBox txtDimensionsPath;
        private Label lblDimensions;
        private TextBox txtMetricsPath;
        private Label lblMetrics;
        private Button btnOpenDimensions;
        private Button btnOpenMetrics;
        private OpenFileDialog ofdDimensions;
        private OpenFileDialog ofdMetrics;
        private DataGridViewTextBoxColumn tbcMetrics;
        private Label label2;
        private ComboBox cbAccount;
        private Label label1;
        private ComboBox cbWebProperty;
        private PictureBox pictureBox1;
        private PictureBox pbSSISGoogleAnalyticsLogo;
        internal LinkLabel linkZENVEDEX;
        private TextBox txtExpires;
        private Label lblExpires;
        private Label lblAccessToken;
        private TextBox txtAccessToken;
        private Button btnSignIn;
        private Button btnSignOut;
        private GroupBox gbGoogleOAuth;
        private DataGridViewTextBoxColumn colMetrics;
        private DataGridViewTextBoxColumn MetricsOperator;
        private DataGridViewTextBoxColumn MetricsExpression;
        private DataGridViewButtonColumn MetricsFilterDelete;
        private Label label3;
        private LinkLabel linkApache;
        private NumericUpDown numPreview;
    }
}
