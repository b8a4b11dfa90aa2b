using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace solmeren.Scan
{
    /// <summary>
    /// Adds the book files of a folder that the catalogue does not hold yet as new books: the title is
    /// the file name, the location (with its drive) and the size come from the file.
    /// </summary>
    public partial class FolderScan : Form
    {
        // Lower-case extensions of the kinds checked in the dialog, read by the worker.
        private readonly List<string> extensions = new List<string>();
        // Files the worker found that no book's Location names yet.
        private readonly List<FileInfo> found = new List<FileInfo>();
        private readonly List<string> held = new List<string>();

        public FolderScan()
        {
            InitializeComponent();
        }

        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbdScan = new FolderBrowserDialog())
            {
                fbdScan.SelectedPath = Properties.Settings.Default.strFBDPathScan;
                fbdScan.Description = StringResources.FolderScan_selectscandir;
                fbdScan.ShowNewFolderButton = false;
                if (fbdScan.ShowDialog(this) == DialogResult.OK)
                {
                    // The text box is bound to the setting, so Save keeps the folder for the next scan.
                    txtFolder.Text = fbdScan.SelectedPath;
                    Properties.Settings.Default.Save();
                }
            }
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            // A click while the worker runs asks it to stop.
            if (bw.IsBusy)
            {
                bw.CancelAsync();
                return;
            }
            if (txtFolder.Text == String.Empty)
            {
                MessageBox.Show(StringResources.FolderScan_folderscanfirst, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!Directory.Exists(txtFolder.Text))
            {
                MessageBox.Show(StringResources.AEM_directory_notexsits, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            extensions.Clear();
            if (chbPdf.Checked)
                extensions.Add(".pdf");
            if (chbChm.Checked)
                extensions.Add(".chm");
            btnScan.Text = "Stop Scan";
            bw.RunWorkerAsync(new BeginScanArguments(txtFolder.Text, chbIncludeSubDirectory.Checked, false, false));
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.CurrentThread.CurrentUICulture = Properties.Settings.Default.language;
            BeginScanArguments args = (BeginScanArguments)e.Argument;
            found.Clear();
            // The books' files as full paths (a Books row keeps its path relative to its drive).
            held.Clear();
            foreach (DataSet1.BooksRow row in Program.ds.Books.Select())
            {
                string location = new GetParametersBook(row.Book_Id).Location;
                if (!string.IsNullOrEmpty(location))
                    held.Add(location);
            }
            FindBooks(new DirectoryInfo(args.Path), args.bSubDirectory, e);
        }

        /// <summary>
        /// Collects the files of the chosen kinds in di (and its subfolders when sub is set) that are
        /// no book's file yet.
        /// </summary>
        private void FindBooks(DirectoryInfo di, bool sub, DoWorkEventArgs e)
        {
            bw.ReportProgress(0, StringResources.FolderScan_prossdir + di.FullName);
            foreach (FileInfo file in di.GetFiles())
            {
                if (bw.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                if (!extensions.Contains(file.Extension.ToLower()))
                    continue;
                bw.ReportProgress(0, StringResources.FolderScan_prossf + file.Name);
                if (!held.Contains(file.FullName))
                    found.Add(file);
            }
            if (sub)
            {
                foreach (DirectoryInfo subdir in di.GetDirectories())
                {
                    FindBooks(subdir, true, e);
                    if (e.Cancel)
                        return;
                }
            }
        }

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lblCurrent.Text = (string)e.UserState;
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnScan.Text = "Start Scan";
            lblCurrent.Text = "";
            if (e.Cancelled)
            {
                lblCurrent.Text = StringResources.FolderScan_cancelscan;
                return;
            }
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!AddBooks())
                return;

            StringBuilder sb = new StringBuilder();
            foreach (FileInfo file in found)
            {
                sb.AppendLine(file.FullName);
            }
            using (ScanMessage sm = new ScanMessage())
            {
                sm.Text = StringResources.FolderScan_Text;
                sm.txtMessage.Text = StringResources.FolderScan_found + found.Count + "\r\n" + sb;
                sm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Adds a book for each found file and saves it in the catalogue, as the book editor saves a new
        /// book; false when saving failed.
        /// </summary>
        private bool AddBooks()
        {
            try
            {
                foreach (FileInfo file in found)
                {
                    GetParametersBook gpb = new GetParametersBook(0);
                    gpb.Title = Path.GetFileNameWithoutExtension(file.Name);
                    gpb.Location = file.FullName;
                    gpb.Size_nature = file.Length.ToString();
                    gpb.ModifyBook();
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringResources.AEM_errorsavebook.Replace(@"\r\n", "\r\n") + ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Program.ds.Books.RejectChanges();
                return false;
            }
        }
    }
}
