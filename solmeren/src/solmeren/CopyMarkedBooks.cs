/*
 * Copies or moves the marked books' files into one folder on a BackgroundWorker, then writes the
 * new paths of moved books back to the catalogue. btnStart_Click checks the folder and gathers
 * each book's path and title on the window's thread, then hands the list, the folder and the
 * copy-or-move choice to bw_DoWork. The worker reports through three delegates: overall and
 * per-file progress are posted with BeginInvoke, while errors go through Invoke so the worker
 * waits for the user's OK or Cancel. The moved list, filled by the worker, is applied only in
 * bw_RunWorkerCompleted, after the loop has stopped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Copies or moves the files of the marked books into a chosen folder; a moved book's
    /// Location follows its file.
    /// </summary>
    public partial class CopyMarkedBooks : Form
    {
        /// <summary>
        /// These match the handlers hooked up in the constructor, so the worker can pass them to
        /// BeginInvoke and Invoke.
        /// </summary>
        private delegate void CopyError(UIError err);
        private delegate void ProgressChanged(UIProgress uip);
        private delegate void FileProgressChanged(int percent);

        /// <summary>
        /// One marked book: its id, the full path of its file and its title for messages.
        /// </summary>
        private class BookFile
        {
            public int Book_Id;
            public string Location;
            public string Title;
        }

        /// <summary>
        /// Set by the caller before the window is shown; btnStart_Click reads only each entry's
        /// Book_Id.
        /// </summary>
        public List<SelectedBooks> selectedbooks;

        private ProgressChanged OnChange;
        private CopyError OnError;
        private FileProgressChanged OnFileChange;
        /// <summary>
        /// Shared by bw_DoWork and CopyProgress, both on the worker thread; reset to -1 before each
        /// file so that file's first percent, even 0, is posted.
        /// </summary>
        private int lastPercent = -1;
        // Book_Id and the file's new path of every book whose file was moved.
        private readonly List<KeyValuePair<int, string>> moved = new List<KeyValuePair<int, string>>();

        public CopyMarkedBooks()
        {
            InitializeComponent();
            lblDest.Text = StringResources.AEM_choisedestdir;
            rbCopy.Text = StringResources.AEM_cp;
            rbMove.Text = StringResources.AEM_mv;
            chbCreateDir.Text = StringResources.AEM_createdir;
            btnStart.Text = StringResources.AEM_cp;
            OnChange += bw_ProgressChanged;
            OnError += bw_OnError;
            OnFileChange += bw_FileProgressChanged;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Opens at the folder already typed and writes the chosen one back into txtDest.
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = StringResources.AEM_choisedestdir;
                fbd.ShowNewFolderButton = true;
                fbd.SelectedPath = txtDest.Text;
                if (fbd.ShowDialog(this) == DialogResult.OK)
                    txtDest.Text = fbd.SelectedPath;
            }
        }

        private void rbCopy_CheckedChanged(object sender, EventArgs e)
        {
            btnStart.Text = rbCopy.Checked ? StringResources.AEM_cp : StringResources.AEM_mv;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            string dest = txtDest.Text;
            if (string.IsNullOrEmpty(dest))
            {
                MessageBox.Show(StringResources.AEM_choisedestdir, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A missing folder is made only when chbCreateDir is checked; if making it fails, the
            // error is shown and nothing starts.
            if (!Directory.Exists(dest))
            {
                if (!chbCreateDir.Checked)
                {
                    MessageBox.Show(StringResources.AEM_directory_notexsits, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    Directory.CreateDirectory(dest);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // The books' files are looked up here, on the window's thread, since the data set is
            // bound to the main window.
            List<BookFile> files = new List<BookFile>();
            foreach (SelectedBooks sb in selectedbooks)
            {
                GetParametersBook gpb = new GetParametersBook(sb.Book_Id);
                BookFile bf = new BookFile();
                bf.Book_Id = sb.Book_Id;
                bf.Location = gpb.Location;
                bf.Title = gpb.Title;
                files.Add(bf);
            }

            // Entries from an earlier run are dropped, or bw_RunWorkerCompleted would apply them
            // again.
            moved.Clear();
            // Stay disabled until bw_RunWorkerCompleted turns them back on, so no second run is
            // started while the worker is busy.
            gbOptions.Enabled = btnStart.Enabled = false;
            // pbTotal counts files: with 4 books it shows 0, 1, 2, 3 as each file starts, and 4
            // only when the run ends without a cancel.
            pbTotal.Maximum = files.Count;
            pbTotal.Value = 0;
            bw.RunWorkerAsync(new object[] { files, dest, rbCopy.Checked });
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Messages built on this thread, such as the missing-file text, follow the language
            // chosen in the settings.
            Thread.CurrentThread.CurrentUICulture = Properties.Settings.Default.language;
            object[] args = (object[])e.Argument;
            List<BookFile> files = (List<BookFile>)args[0];
            string dest = (string)args[1];
            bool copy = (bool)args[2];

            for (int i = 0; i < files.Count; i++)
            {
                // Checked between files; during a file's copy the request reaches the copy through
                // CopyProgress.
                if (bw.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                string source = files[i].Location;
                // A book without a location gets no target; the check below turns it into a
                // missing-file error before the target is used.
                string target = string.IsNullOrEmpty(source) ? null : Path.Combine(dest, Path.GetFileName(source));
                // Posted before the copy, with i as the number of files already handled.
                BeginInvoke(OnChange, new UIProgress(source, target, files.Count, i, copy));
                try
                {
                    if (string.IsNullOrEmpty(source) || !File.Exists(source))
                        throw new FileNotFoundException(StringResources.AEM_nofile);

                    // A file already in the chosen folder stays as it is; copying it onto itself
                    // and deleting the source would lose it.
                    if (string.Equals(Path.GetFullPath(source), Path.GetFullPath(target), StringComparison.OrdinalIgnoreCase))
                        continue;

                    // Passed by reference to the copy; its value below decides whether a moved
                    // file's source is deleted.
                    bool complete = false;
                    lastPercent = -1;
                    CopyFileExtended.CopyFile(new FileInfo(source), new FileInfo(target), CopyFileOptions.None,
                        new CopyFileCallback(CopyProgress), ref complete);
                    // A failed copy has already been shown by CopyFileExtended.
                    if (!complete)
                        continue;
                    if (!copy)
                    {
                        // The source goes only after a complete copy, and the pair is recorded so
                        // the catalogue gets the new path after the loop.
                        File.Delete(source);
                        moved.Add(new KeyValuePair<int, string>(files[i].Book_Id, target));
                    }
                }
                catch (Exception ex)
                {
                    // The message names the file's path, or the book's title when it has no path.
                    UIError error = new UIError(ex, string.IsNullOrEmpty(source) ? files[i].Title : source);
                    // The worker blocks here until bw_OnError has stored the user's answer in
                    // error.result; OK goes on with the next file, Cancel ends the run.
                    Invoke(OnError, error);
                    if (error.result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        private CopyFileCallbackAction CopyProgress(FileInfo source, FileInfo destination, object state, long totalFileSize, long totalBytesTransferred)
        {
            // Whole percent of the current file: 3 MB of 12 MB gives 25.
            int percent = totalFileSize == 0 ? 100 : (int)(totalBytesTransferred * 100 / totalFileSize);
            // Only a change of the percent is posted, so the window is not flooded and still paints.
            if (percent != lastPercent)
                BeginInvoke(OnFileChange, percent);
            lastPercent = percent;
            // Returning Cancel stops the current file's copy once Close or the close box has asked
            // the worker to stop.
            return bw.CancellationPending ? CopyFileCallbackAction.Cancel : CopyFileCallbackAction.Continue;
        }

        private void bw_ProgressChanged(UIProgress uip)
        {
            lblCurrent.Text = (uip.copy ? StringResources.AEM_copyfile : StringResources.AEM_movefile) + " "
                + uip.namesrc + " " + StringResources.AEM_to + " " + uip.namedst;
            pbTotal.Value = uip.index;
            // pbFile shows only the current file, so it starts again from zero for each one.
            pbFile.Value = 0;
        }

        private void bw_FileProgressChanged(int percent)
        {
            pbFile.Value = percent;
        }

        private void bw_OnError(UIError err)
        {
            // The answer is stored in err for the worker, which waits on Invoke.
            string msg = string.Format(StringResources.AEM_errorcopy, err.path, err.msg);
            err.result = MessageBox.Show(msg, StringResources.AEM_exception_title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The moved books get their new Location, kept relative to its drive by
            // GetParametersBook, and are saved to the catalogue.
            foreach (KeyValuePair<int, string> book in moved)
            {
                GetParametersBook gpb = new GetParametersBook(book.Key);
                gpb.Location = book.Value;
                gpb.ModifyBook();
            }
            // Saved even after a cancel or an error, so files already moved keep matching the
            // catalogue.
            SetMarkedBooksParameters.SaveBooks();

            if (e.Error != null)
                MessageBox.Show(e.Error.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // After a cancel, the bars and label stay where the run stopped.
            if (!e.Cancelled)
            {
                pbTotal.Value = pbTotal.Maximum;
                lblCurrent.Text = StringResources.AEM_complete;
            }
            gbOptions.Enabled = btnStart.Enabled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // While copying, the button only asks the worker to stop; pressing it again after the
            // worker has ended closes the window.
            if (bw.IsBusy)
                bw.CancelAsync();
            else
                Close();
        }

        private void CopyMarkedBooks_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window stays open until the worker has stopped, so the moved books are saved.
            if (bw.IsBusy)
            {
                bw.CancelAsync();
                e.Cancel = true;
            }
        }
    }
}
