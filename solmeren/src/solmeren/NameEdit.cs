using System;
using System.Data;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Edits the name of the current series or author of the binding source it is given (the
    /// form of each list gives its texts and table adapter); OK saves the table to the
    /// catalogue, Cancel drops the changes (and a row just added).
    /// </summary>
    public partial class NameEdit : Form
    {
        public BindingSource bs;
        string name;

        private readonly DataTable table;
        private readonly string errorMessage;
        private readonly Action save;

        protected NameEdit(BindingSource bd, DataTable table, string label, string newText, string errorMessage, Action save)
        {
            bs = bd;
            this.table = table;
            this.errorMessage = errorMessage;
            this.save = save;
            InitializeComponent();

            lblName.Text = label;
            txtName.DataBindings.Add("Text", bs, "Name", false, DataSourceUpdateMode.OnPropertyChanged);

            if (!((DataRowView)(bs.Current)).IsNew)
            {
                DataBindings.Add("Text", bs, "Name", false, DataSourceUpdateMode.OnPropertyChanged);
            }
            else
            {
                Text = newText;
            }
        }

        /// <summary>
        /// Callers may move bs.Position after the constructor, so the edit of the shown row
        /// starts here.
        /// </summary>
        void NameEdit_Load(object sender, EventArgs e)
        {
            DataRowView currentRow = (DataRowView)(bs.Current);
            name = currentRow.Row["Name"].ToString();
            currentRow.BeginEdit();
            btnOK.Enabled = !string.IsNullOrEmpty(txtName.Text);
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Under Mono FormClosing may have cancelled a new row already, so there may be none.
            if (bs.Position >= 0 && bs.Position < bs.Count)
                ((DataRowView)(bs.Current)).CancelEdit();
        }

        protected void btnOK_Click(object sender, EventArgs e)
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
                save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(errorMessage.Replace("\\r\\n", "\r\n") + ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                table.RejectChanges();
            }

            DialogResult = DialogResult.OK;
        }

        void txtName_TextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = !string.IsNullOrEmpty(txtName.Text);
        }

        void NameEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Mono closes after OK as UserClosing too, and its BindingSource.CancelEdit would
                // then remove a row just added; the row's own CancelEdit leaves a saved row alone.
                // After Cancel on a new row there may be no current row left, and Mono may then
                // keep a position past the end of the list.
                if (bs.Position >= 0 && bs.Position < bs.Count)
                    ((DataRowView)(bs.Current)).CancelEdit();
            }
        }
    }
}
