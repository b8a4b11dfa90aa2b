using System.Windows.Forms;

namespace solmeren.Scan
{
    /// <summary>
    /// Shows the summary of a scan; the caller sets the caption and txtMessage.
    /// </summary>
    public partial class ScanMessage : Form
    {
        public ScanMessage()
        {
            InitializeComponent();
        }
    }
}
