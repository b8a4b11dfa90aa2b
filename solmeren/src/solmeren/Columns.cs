using System;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Which columns of the book table are shown. MainForm fills chlbColumns with
    /// "Name: (Header)" items and handles the checks and btnEdit itself.
    /// </summary>
    public partial class Columns : Form
    {
        public Columns()
        {
            InitializeComponent();
        }

        private void chlbColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MainForm's btnEdit handler reads the column from the button's Tag.
            btnEdit.Tag = chlbColumns.SelectedItem;
        }
    }
}
