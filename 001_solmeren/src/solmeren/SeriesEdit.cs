using System;
using System.Data;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Edits the current series of the binding source it is given; OK saves the table to the
    /// catalogue, Cancel drops the changes (and a row just added).
    /// </summary>
    public partial class SeriesEdit : Form
    {
        public BindingSource bs;
        string name;

        public SeriesEdit(BindingSource bd)
        {
            bs = bd;
            InitializeComponent();

            label1.Text = StringResources.AEM_Series;
            txtName.DataBindings.Add("Text", bs, "Name", false, DataSourceUpdateMode.OnPropertyChanged);

            if (!((DataRowView)(bs.Current)).IsNew)
            {
                DataBindings.Add("Text", bs, "Name", false, DataSourceUpdateMode.OnPropertyChanged);
            }
            else
            {
                Text = StringResources.Managed_Add_New_Series;
            }
        }

        /// <summary>
        /// Callers may move bs.Position after the constructor, so the edit of the shown row
        /// starts here.
        /// </summary>
        void SeriesEdit_Load(object sender, EventArgs e)
        {
            DataRowView currentRow = (DataRowView)(bs.Current);
            name = currentRow.Row["Name"].ToString();
            currentRow.BeginEdit();
            btnOK.Enabled = !string.IsNullOrEmpty(txtName.Text);
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            ((DataRowView)(bs.Current)).CancelEdit();
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            DataRowView currentRow = (DataRowView)(bs.Current);
            try
            {
                currentRow.EndEdit();
            }
            catch (ConstraintException)
            {
                MessageBox.Show(txtName.Text + StringResources.Managed_errorexist.Replace("\\r\\n", Environment.NewLine), StringResources.AEM_exception_title, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                txtName.Text = name;
                return;
            }

            // The sorted view may have moved the row.
            bs.Position = bs.IndexOf(currentRow);

            try
            {
                SeriesTableAdapter tableAdapter = new SeriesTableAdapter(Program.strFile);
                tableAdapter.Update(Program.ds.Series);
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringResources.Managed_errorsaveser.Replace("\\r\\n", "\r\n") + ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Program.ds.Series.RejectChanges();
            }

            DialogResult = DialogResult.OK;
        }

        void txtName_TextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = !string.IsNullOrEmpty(txtName.Text);
        }

        void SeriesEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Mono closes after OK as UserClosing too, and its BindingSource.CancelEdit would
                // then remove a row just added; the row's own CancelEdit leaves a saved row alone.
                ((DataRowView)(bs.Current)).CancelEdit();
            }
        }
    }
}
