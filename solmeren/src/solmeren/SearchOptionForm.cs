using System;
using System.Data;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Поиск в интернет: which plug-ins are used (Program.tbl, kept in the SearchUse setting) and,
    /// when cmbSearchFirst is enabled (from the book editor), which of them is asked first.
    /// </summary>
    public partial class SearchOptionForm : Form
    {
        public SearchOptionForm()
        {
            InitializeComponent();
            bs.DataSource = Program.tbl;
            // A view of its own, so choosing in the combo does not move the grid's current row.
            cmbSearchFirst.DataSource = new DataView(Program.tbl);
            cmbSearchFirst.DisplayMember = "Site";
            cmbSearchFirst.ValueMember = "Lib";
            if (Program.qQueue.SearchFirst != null)
                cmbSearchFirst.SelectedValue = Program.qQueue.SearchFirst;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cmbSearchFirst.Enabled && cmbSearchFirst.SelectedValue != null)
                Program.qQueue.SearchFirst = cmbSearchFirst.SelectedValue.ToString();
            dgv.EndEdit();
            bs.EndEdit();
            foreach (DataRow row in Program.tbl.Rows)
                Program.hUseLib[row["Lib"].ToString()] = (bool)row["Use"];
            HashAccess.SaveHash(ref Program.hUseLib, Properties.Settings.Default.SearchUse);
            Properties.Settings.Default.Save();
            Program.tbl.AcceptChanges();
        }

        private void SearchOptionForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing without OK leaves the switches as they were.
            if (DialogResult != DialogResult.OK)
            {
                bs.CancelEdit();
                Program.tbl.RejectChanges();
            }
        }
    }
}
