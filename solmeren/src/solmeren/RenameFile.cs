using System;
using System.IO;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Asks for a new name of a cover file; the caller moves the file to txtAfter in the same
    /// folder.
    /// </summary>
    public partial class RenameFile : Form
    {
        public GetParametersBook gpb;
        public bool FrontCover;
        public string filename;

        public RenameFile()
        {
            InitializeComponent();
        }

        private void RenameFile_Load(object sender, EventArgs e)
        {
            txtBefore.Text = Path.GetFileName(filename);
            txtAfter.Text = txtBefore.Text;
            btnAsFile.Enabled = gpb != null && !string.IsNullOrEmpty(gpb.Location);
        }

        /// <summary>
        /// Proposes the book file's name with the cover's extension, e.g. "x.pdf" and "c.jpg" give
        /// "x.jpg", or "x_back.jpg" for the back cover.
        /// </summary>
        private void btnAsFile_Click(object sender, EventArgs e)
        {
            txtAfter.Text = Path.GetFileNameWithoutExtension(gpb.Location) + (FrontCover ? "" : "_back") + Path.GetExtension(filename);
        }

        private void txtAfter_TextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = txtAfter.Text.Trim().Length > 0 && txtAfter.Text.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }
    }
}
