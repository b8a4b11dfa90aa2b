using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Copies one file with progress through CopyFileExtended and closes with OK when the copy is
    /// complete (the catalogue backup).
    /// </summary>
    public partial class CopyFileForm : Form
    {
        private delegate void ProgressChanged(UIProgress uip);

        private readonly string source;
        private readonly string target;
        private bool complete;
        private int lastPercent = -1;
        private ProgressChanged OnChange;

        public CopyFileForm(string source, string target)
        {
            InitializeComponent();
            this.source = source;
            this.target = target;
            lblCopy.Text = StringResources.AEM_copyfile;
            lblSource.Text = source;
            lblTo.Text = StringResources.AEM_to;
            lblTarget.Text = target;
            OnChange += bw_ProgressChanged;
        }

        private void CopyFileForm_Shown(object sender, EventArgs e)
        {
            bw.RunWorkerAsync();
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            CopyFileExtended.CopyFile(new FileInfo(source), new FileInfo(target), CopyFileOptions.None,
                new CopyFileCallback(CopyProgress), ref complete);
        }

        private CopyFileCallbackAction CopyProgress(FileInfo source, FileInfo destination, object state, long totalFileSize, long totalBytesTransferred)
        {
            // Percent of the file copied so far; an empty file counts as done.
            int percent = totalFileSize == 0 ? 100 : (int)(totalBytesTransferred * 100 / totalFileSize);
            // Only a change of the percent is posted, so the window is not flooded and still paints.
            if (percent != lastPercent)
                BeginInvoke(OnChange, new UIProgress(source.FullName, destination.FullName, totalFileSize, percent, true));
            lastPercent = percent;
            return bw.CancellationPending ? CopyFileCallbackAction.Cancel : CopyFileCallbackAction.Continue;
        }

        private void bw_ProgressChanged(UIProgress uip)
        {
            pbCopy.Value = uip.index;
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                MessageBox.Show(e.Error.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            DialogResult = complete && e.Error == null ? DialogResult.OK : DialogResult.Cancel;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            bw.CancelAsync();
        }

        private void CopyFileForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window stays open until the copy has stopped; the cancel request reaches the
            // copy through its progress callback.
            if (bw.IsBusy)
            {
                bw.CancelAsync();
                e.Cancel = true;
            }
        }
    }
}
