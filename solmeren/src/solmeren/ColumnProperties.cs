using System;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Edits one column of the book table in a PropertyGrid. The grid works on the live column,
    /// so changes show at once; on Cancel MainForm puts back the state it took before.
    /// </summary>
    public partial class ColumnProperties : Form
    {
        public ColumnProperties(DataGridViewColumn column)
        {
            InitializeComponent();
            this.Text = StringResources.ColumnProperties_Text + column.Name;
            pgColumn.SelectedObject = new PropertyColumn(ref column);
        }
    }
}
