using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalvaDor
{
    /// <summary>
    /// Google sign-in: shows the address to open in a browser and takes the code that the
    /// sign-in page gives. It opens no page itself, and closes with OK only when a code was given.
    /// </summary>
    public class FrmBrowser : Form
    {
        private TextBox txtUrl;
        private TextBox txtCode;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// The sign-in address; set it before the form is shown.
        /// </summary>
        public string Url
        {
            get { return txtUrl.Text; }
            set { txtUrl.Text = value; }
        }

        /// <summary>
        /// The code given, once the form is closed with OK.
        /// </summary>
        public string SuccessCode { get; private set; }

        public FrmBrowser()
        {
            var lblUrl = new Label { Text = "Open this address in a browser and sign in:", Location = new Point(12, 12), AutoSize = true };
            txtUrl = new TextBox { Name = "txtUrl", ReadOnly = true, Location = new Point(12, 32), Width = 460 };
            var lblCode = new Label { Text = "Then paste here the code that the page gives:", Location = new Point(12, 64), AutoSize = true };
            txtCode = new TextBox { Name = "txtCode", Location = new Point(12, 84), Width = 460 };
            btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(316, 118) };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(397, 118) };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { lblUrl, txtUrl, lblCode, txtCode, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Text = "Sign in to Google Analytics";
            ClientSize = new Size(484, 153);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SuccessCode = txtCode.Text.Trim();
            if (SuccessCode.Length > 0)
                DialogResult = DialogResult.OK;
        }
    }
}
