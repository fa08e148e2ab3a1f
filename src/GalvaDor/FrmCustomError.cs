/*
 * Shows an error message in a fixed-size dialog: the caller sets PErrorText, the Load handler
 * copies it into a scrolling multiline box, and OK closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace GalvaDor
{
    public class FrmCustomError : Form
    {
        private string _errorText;

        private Button button1;
        private GroupBox groupBox1;
        private TextBox txtException;
        private PictureBox pictureBox1;

        private IContainer components = null;

        public string PErrorText
        {
          get { return _errorText; }
          set { _errorText = value; }
        }

        public FrmCustomError()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://support.example/");
        }

        /// <summary>
        /// The text is copied only once, when the form loads, so PErrorText must be set before the
        /// dialog is shown; later changes do not appear.
        /// </summary>
        private void frmCustomError_Load(object sender, EventArgs e)
        {
            txtException.Text = _errorText;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The minimum and maximum sizes are equal, so the user cannot resize the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FrmCustomError));
            button1 = new Button();
            groupBox1 = new GroupBox();
            txtException = new TextBox();
            pictureBox1 = new PictureBox();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // button1
            // 
            button1.Location = new Point(297, 368);
            button1.Name = "button1";
            button1.Size = new Size(75, 23);
            button1.TabIndex = 0;
            button1.Text = "OK";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(txtException);
            groupBox1.Location = new Point(15, 54);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(357, 308);
            groupBox1.TabIndex = 5;
            groupBox1.TabStop = false;
            groupBox1.Text = "SSIS GoogleAnalyticsSource Exception";
            // 
            // txtException
            // 
            txtException.BackColor = SystemColors.Info;
            txtException.Dock = DockStyle.Fill;
            txtException.Location = new Point(3, 16);
            txtException.Multiline = true;
            txtException.Name = "txtException";
            txtException.ScrollBars = ScrollBars.Vertical;
            txtException.Size = new Size(351, 289);
            txtException.TabIndex = 0;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.AlertIcon;
            pictureBox1.Location = new Point(18, 12);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(38, 36);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 6;
            pictureBox1.TabStop = false;
            // 
            // FrmCustomError
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 401);
            Controls.Add(pictureBox1);
            Controls.Add(groupBox1);
            Controls.Add(button1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new Size(400, 440);
            MinimizeBox = false;
            MinimumSize = new Size(400, 440);
            Name = "FrmCustomError";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "SSIS GoogleAnalyticsSource";
            Load += new EventHandler(frmCustomError_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
    }
}
