using System.Windows.Forms;

namespace solmeren.Scan
{
    /// <summary>
    /// Shows a found file beside the catalogue entry it matches. The buttons answer: OK uses this
    /// file, Abort uses it and stops asking, Ignore stops the scan, Cancel skips the file.
    /// </summary>
    public partial class ScanFileManual : Form
    {
        public ScanFileManual()
        {
            InitializeComponent();
        }
    }
}
