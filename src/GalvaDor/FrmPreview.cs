using System;
using System.Data;
using System.Windows.Forms;

namespace GalvaDor
{
    /// <summary>
    /// Shows the rows of a query in a grid, at most NumberToPreview of them.
    /// </summary>
    public class FrmPreview : Form
    {
        private DataGridView dgvData;

        /// <summary>
        /// The table to show; set it before the form is shown.
        /// </summary>
        public DataTable DtgaData { get; set; }

        /// <summary>
        /// The largest number of rows shown; 0 shows them all.
        /// </summary>
        public int NumberToPreview { get; set; }

        public FrmPreview()
        {
            dgvData = new DataGridView();
            dgvData.Dock = DockStyle.Fill;
            dgvData.ReadOnly = true;
            dgvData.AllowUserToAddRows = false;
            dgvData.Name = "dgvData";
            Controls.Add(dgvData);
            Text = "Preview";
            Width = 640;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            Load += FrmPreview_Load;
        }

        private void FrmPreview_Load(object sender, EventArgs e)
        {
            DataTable shown = DtgaData.Clone();
            foreach (DataRow row in DtgaData.Rows)
            {
                if (NumberToPreview > 0 && shown.Rows.Count == NumberToPreview)
                    break;
                shown.ImportRow(row);
            }
            dgvData.DataSource = shown;
        }
    }
}
