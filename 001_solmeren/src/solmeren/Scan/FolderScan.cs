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
    /// the file name, Location, Drive_Id and Size_Nature come from the file.
    /// </summary>
    public partial class FolderScan : Form
    {
        // Lower-case extensions of the kinds checked in the dialog, read by the worker.
        private readonly List<string> extensions = new List<string>();
        // Files the worker found that no book's Location names yet.
        private readonly List<FileInfo> found = new List<FileInfo>();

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
            FindBooks(new DirectoryInfo(args.Path), args.bSubDirectory, e);
        }

        /// <summary>
        /// Collects the files of the chosen kinds in di (and its subfolders when sub is set) whose full
        /// path is no book's Location.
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
                if (Program.ds.Books.Select("Location = '" + file.FullName.Replace("'", "''") + "'").Length == 0)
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
        /// Adds a book for each found file and saves them in the catalogue; false when saving failed.
        /// </summary>
        private bool AddBooks()
        {
            try
            {
                foreach (FileInfo file in found)
                {
                    DataSet1.BooksRow row = Program.ds.Books.NewBooksRow();
                    row.Title = Path.GetFileNameWithoutExtension(file.Name);
                    row.Location = file.FullName;
                    row.Size_Nature = Convert.ToInt32(file.Length);
                    row.Drive_Id = LogicalDrives.GetDrive_Id(file.FullName);
                    row.Date_Add = DateTime.Now;
                    Program.ds.Books.AddBooksRow(row);
                }
                new BooksDataTableAdapter(Program.strFile).Update(Program.ds.Books);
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
