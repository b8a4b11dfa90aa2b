/*
 * Lets the user pick a folder and runs a BackgroundWorker that walks it, optionally with
 * subfolders. Each file name is compared with the file-name part of the Location, Front and Back
 * columns of every row in Program.ds.Books. Matches are counted and, in automatic mode with saving
 * on or after a per-match ScanFileManual dialog, written back to the book record. The worker sends
 * progress to the form with BeginInvoke and errors with Invoke through the OnChange and OnError
 * delegates, which Scan_Load wires up. The counters and the unmatched list are reset when a run
 * starts and are read by the completion handler to build the summary.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace solmeren.Scan
{
    /// <summary>
    /// Finds files of the books registered in the database inside a folder and updates their locations
    /// </summary>
    public class Scan : Form
    {
        /// <summary>
        /// Delegate types that let the worker thread marshal calls onto the form's thread through
        /// Invoke and BeginInvoke.
        /// </summary>
        private delegate void CopyError(UIError err);
        private delegate void ProgressChanged(UIProgress uip);

        private IContainer components;
        private TextBox txtFolder;
        private Label label1;
        private Button btnSelectFolder;
        private Panel panel1;
        public Button btnCancel;
        private Button btnScan;
        private CheckBox chbIncludeSubDirectory;
        private BackgroundWorker bw;
        private GroupBox groupBox1;
        private RadioButton rbManual;
        private RadioButton rbAutomatic;
        private CheckBox chbFindImages;
        private CheckBox chbSaveResult;
        private ProgressBar tspb;
        public Label label3;
        private GroupBox groupBox2;
        private GroupBox gpScan;
        private Label lblCurrFile;
        private Label lblCurrFoler;
        private Label label4;
        private Label label2;

        /// <summary>
        /// Folder the worker scans. It is set from settings on load, from the folder dialog and
        /// from every text change in txtFolder, and it is read on the worker thread.
        /// </summary>
        public string folderpath;
        /// <summary>
        /// Match counters, reset to zero at the start of each run and formatted into the Scan_found
        /// summary.
        /// </summary>
        private int foundBackCOver;
        private int foundBooks;
        private int foundFrontCover;
        /// <summary>
        /// Left null until Scan_Load subscribes the form's handlers; the worker only reaches them
        /// through BeginInvoke and Invoke.
        /// </summary>
        private ProgressChanged OnChange;
        private CopyError OnError;
        /// <summary>
        /// Names of files that matched no column of any row in the current run. The worker fills it
        /// and bw_RunWorkerCompleted reads it once the worker has ended; it is cleared rather than
        /// replaced.
        /// </summary>
        private readonly ArrayList unmatched = new ArrayList();

        public Scan()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. txtFolder is read-only and bound to the strFBDPathScan setting with
        /// OnPropertyChanged, so any code change to its Text writes the setting at once. The worker
        /// is created with cancellation support so that CancelAsync can be used, and rbAutomatic
        /// starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(Scan));
            this.txtFolder = new TextBox();
            this.label1 = new Label();
            this.btnSelectFolder = new Button();
            this.panel1 = new Panel();
            this.gpScan = new GroupBox();
            this.lblCurrFile = new Label();
            this.lblCurrFoler = new Label();
            this.label4 = new Label();
            this.label2 = new Label();
            this.tspb = new ProgressBar();
            this.groupBox2 = new GroupBox();
            this.chbSaveResult = new CheckBox();
            this.chbFindImages = new CheckBox();
            this.chbIncludeSubDirectory = new CheckBox();
            this.label3 = new Label();
            this.groupBox1 = new GroupBox();
            this.rbManual = new RadioButton();
            this.rbAutomatic = new RadioButton();
            this.btnCancel = new Button();
            this.btnScan = new Button();
            this.bw = new BackgroundWorker();
            this.panel1.SuspendLayout();
            this.gpScan.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFolder
            // 
            this.txtFolder.DataBindings.Add(new Binding("Text", Properties.Settings.Default, "strFBDPathScan", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.txtFolder, "txtFolder");
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.ReadOnly = true;
            this.txtFolder.Text = Properties.Settings.Default.strFBDPathScan;
            this.txtFolder.TextChanged += new EventHandler(this.txtFolder_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = SystemColors.Control;
            this.label1.ForeColor = SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // btnSelectFolder
            // 
            resources.ApplyResources(this.btnSelectFolder, "btnSelectFolder");
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.UseVisualStyleBackColor = true;
            this.btnSelectFolder.Click += new EventHandler(this.btnSelectFolder_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.gpScan);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnSelectFolder);
            this.panel1.Controls.Add(this.txtFolder);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // gpScan
            // 
            this.gpScan.Controls.Add(this.lblCurrFile);
            this.gpScan.Controls.Add(this.lblCurrFoler);
            this.gpScan.Controls.Add(this.label4);
            this.gpScan.Controls.Add(this.label2);
            this.gpScan.Controls.Add(this.tspb);
            resources.ApplyResources(this.gpScan, "gpScan");
            this.gpScan.Name = "gpScan";
            this.gpScan.TabStop = false;
            // 
            // lblCurrFile
            // 
            this.lblCurrFile.AutoEllipsis = true;
            resources.ApplyResources(this.lblCurrFile, "lblCurrFile");
            this.lblCurrFile.Name = "lblCurrFile";
            // 
            // lblCurrFoler
            // 
            this.lblCurrFoler.AutoEllipsis = true;
            resources.ApplyResources(this.lblCurrFoler, "lblCurrFoler");
            this.lblCurrFoler.Name = "lblCurrFoler";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tspb
            // 
            resources.ApplyResources(this.tspb, "tspb");
            this.tspb.Name = "tspb";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chbSaveResult);
            this.groupBox2.Controls.Add(this.chbFindImages);
            this.groupBox2.Controls.Add(this.chbIncludeSubDirectory);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // chbSaveResult
            // 
            resources.ApplyResources(this.chbSaveResult, "chbSaveResult");
            this.chbSaveResult.Name = "chbSaveResult";
            this.chbSaveResult.UseVisualStyleBackColor = true;
            // 
            // chbFindImages
            // 
            resources.ApplyResources(this.chbFindImages, "chbFindImages");
            this.chbFindImages.Name = "chbFindImages";
            this.chbFindImages.UseVisualStyleBackColor = true;
            // 
            // chbIncludeSubDirectory
            // 
            resources.ApplyResources(this.chbIncludeSubDirectory, "chbIncludeSubDirectory");
            this.chbIncludeSubDirectory.Name = "chbIncludeSubDirectory";
            this.chbIncludeSubDirectory.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.BackColor = Color.FromArgb(72, 106, 132);
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = Color.White;
            this.label3.Name = "label3";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbManual);
            this.groupBox1.Controls.Add(this.rbAutomatic);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rbManual
            // 
            resources.ApplyResources(this.rbManual, "rbManual");
            this.rbManual.Name = "rbManual";
            this.rbManual.UseVisualStyleBackColor = true;
            this.rbManual.CheckedChanged += new EventHandler(this.rbManual_CheckedChanged);
            // 
            // rbAutomatic
            // 
            resources.ApplyResources(this.rbAutomatic, "rbAutomatic");
            this.rbAutomatic.Checked = true;
            this.rbAutomatic.Name = "rbAutomatic";
            this.rbAutomatic.TabStop = true;
            this.rbAutomatic.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnScan
            // 
            resources.ApplyResources(this.btnScan, "btnScan");
            this.btnScan.Name = "btnScan";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new EventHandler(this.btnScan_Click);
            // 
            // bw
            // 
            this.bw.WorkerReportsProgress = true;
            this.bw.WorkerSupportsCancellation = true;
            this.bw.DoWork += new DoWorkEventHandler(this.bw_DoWork);
            this.bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // Scan
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Scan";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.Scan_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gpScan.ResumeLayout(false);
            this.gpScan.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Wiring happens here rather than in the constructor. Load runs before the user can press
        /// Scan, so both delegates are set before any run.
        /// </summary>
        private void Scan_Load(object sender, EventArgs e)
        {
            OnChange += bw_ProgressChanged;
            OnError += bw_OnError;
            folderpath = Properties.Settings.Default.strFBDPathScan;
        }

        /// <summary>
        /// Cancelling the dialog leaves everything unchanged. On OK, the Text assignment pushes the
        /// path into the setting through the binding, Save then persists it, and TextChanged sets
        /// folderpath again with the same value.
        /// </summary>
        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            var fbdScan = new FolderBrowserDialog();
            fbdScan.SelectedPath = Properties.Settings.Default.strFBDPathScan;
            fbdScan.Description = StringResources.FolderScan_selectscandir;
            fbdScan.ShowNewFolderButton = false;
            var result = fbdScan.ShowDialog();
            if (result == DialogResult.OK)
            {
                txtFolder.Text = folderpath = fbdScan.SelectedPath;
                Properties.Settings.Default.Save();
            }
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            // The button caption doubles as the running-state flag. While a scan runs, a click
            // requests cancellation instead of starting a second worker; the button stays disabled
            // until the stopped worker has ended.
            if (btnScan.Text == "Stop Scan")
            {
                bw.CancelAsync();
                btnScan.Text = "Start Scan";
                btnScan.Enabled = false;
                return;
            }
            // An empty path and a path that no longer exists get different error messages; only an
            // existing directory starts the worker.
            if (folderpath != String.Empty)
            {
                var dir = new DirectoryInfo(folderpath);
                if (dir.Exists)
                {
                    // The progress group stays visible only while a run is active;
                    // bw_RunWorkerCompleted hides it again.
                    gpScan.Visible = true;
                    bw.RunWorkerAsync();
                    btnScan.Text = "Stop Scan";
                }
                else
                {
                    MessageBox.Show(StringResources.AEM_directory_notexsits, StringResources.AEM_exception_title,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(StringResources.Scan_wrogpath, StringResources.AEM_exception_title,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on the worker thread. Setting the UI culture first makes the StringResources lookup
        /// below use the configured language.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.CurrentThread.CurrentUICulture = Properties.Settings.Default.language;
            foundBooks = foundFrontCover = foundBackCOver = 0;
            unmatched.Clear();
            var dir = new DirectoryInfo(folderpath);
            ChangePathBook(dir);
            // A run stopped by the user or by Ignore counts as cancelled.
            e.Cancel = bw.CancellationPending;
            // The summary is built even when cancelled, but the completion handler checks
            // Cancelled before it would read Result.
            e.Result = string.Format(StringResources.Scan_found, foundBooks, foundFrontCover, foundBackCOver);
        }

        /// <summary>
        /// Recursive scan of one directory: files first, then subdirectories when that option is
        /// set. Every file is compared against every book row, and one file can match several rows
        /// or columns. Each match is counted and handled on its own, so a file named in the
        /// Location of two rows adds 2 to foundBooks.
        /// </summary>
        private void ChangePathBook(DirectoryInfo dir)
        {
            // The options are read once per call. An Abort answer that switches fManual and fSave
            // off and on lasts only for the rest of this directory, because each recursive call
            // reads the checkboxes again.
            var fManual = rbManual.Checked;
            var fFindImages = chbFindImages.Checked;
            var fInclude = chbIncludeSubDirectory.Checked;
            var fSave = chbSaveResult.Checked;

            var files = dir.GetFiles();
            var i = 0;
            var count = files.Length;
            foreach (var file in files)
            {
                var name = file.Name;
                try
                {
                    // BeginInvoke queues the progress update without waiting. If queuing throws,
                    // the error dialog is shown through Invoke, which blocks until answered.
                    // Cancel breaks out of the file loop, but the subdirectory pass below still
                    // runs.
                    BeginInvoke(OnChange, new UIProgress(dir.FullName, name, count, i, false));
                }
                catch (Exception ex)
                {
                    var error = new UIError(ex, name);
                    Invoke(OnError, error);
                    if (error.result == DialogResult.Cancel)
                    {
                        break;
                    }
                }
                // Cancellation is checked at several points, and each check returns at once,
                // skipping this directory's subdirectories too; the caller's subdirectory loop
                // then breaks on the same flag.
                if (bw.CancellationPending)
                {
                    return;
                }
                var fFindFile = false;
                foreach (DataRow row in Program.ds.Books.Rows)
                {
                    if (bw.CancellationPending)
                    {
                        return;
                    }
                    // Rows with a null or empty Location are skipped for the book match but are
                    // still checked for covers below.
                    if (!Convert.IsDBNull(row["Location"]) && !string.IsNullOrEmpty(row["Location"].ToString()))
                    {
                        var path = Path.GetFileName(row["Location"].ToString());
                        // This is a case-sensitive ordinal equality test on the bare file names,
                        // so "Book.PDF" does not match a stored "book.pdf".
                        if (String.Intern(path) == String.Intern(name))
                        {
                            fFindFile = true;
                            foundBooks++;
                            var gpb = new GetParametersBook(Convert.ToInt32(row["Book_Id"]));
                            // OK saves only this match. Ignore requests cancellation, which the
                            // next CancellationPending check acts on. Abort saves this match and
                            // switches the rest of this directory to automatic mode with saving.
                            // Any other result leaves the record unchanged.
                            if (fManual)
                            {
                                var dr = ManualScan(file, gpb, false);
                                if (dr == DialogResult.OK)
                                {
                                    gpb.Location = file.FullName;
                                    gpb.Size_nature = file.Length.ToString();
                                    gpb.ModifyBook();
                                }
                                else if (dr == DialogResult.Ignore)
                                {
                                    bw.CancelAsync();
                                }
                                else if (dr == DialogResult.Abort)
                                {
                                    gpb.Location = file.FullName;
                                    gpb.Size_nature = file.Length.ToString();
                                    gpb.ModifyBook();
                                    fManual = false;
                                    fSave = true;
                                }
                            }
                            else
                            {
                                // In automatic mode the match is always counted, but the record is
                                // written only when saving is enabled.
                                if (fSave)
                                {
                                    gpb.Location = file.FullName;
                                    gpb.Size_nature = file.Length.ToString();
                                    gpb.ModifyBook();
                                }
                            }
                        }
                    }
                    // Extensions are compared in lower case, so ".JPG" counts as an image. Front
                    // and Back are tested separately, so a file named in both columns counts once
                    // for each.
                    if (fFindImages)
                    {
                        if ((file.Extension.ToLower() == ".jpg")
                            || (file.Extension.ToLower() == ".png")
                            || (file.Extension.ToLower() == ".gif")
                            || (file.Extension.ToLower() == ".bmp")
                            )
                        {
                            if (bw.CancellationPending)
                            {
                                return;
                            }
                            var path = Path.GetFileName(row["Front"].ToString());
                            if (String.Intern(path) == String.Intern(name))
                            {
                                fFindFile = true;
                                var gpb = new GetParametersBook(Convert.ToInt32(row["Book_Id"]));
                                foundFrontCover++;
                                if (fManual)
                                {
                                    var dr = ManualScan(file, gpb, false);
                                    if (dr == DialogResult.OK)
                                    {
                                        gpb.Front_cover = file.FullName;
                                        gpb.ModifyBook();
                                    }
                                    else if (dr == DialogResult.Ignore)
                                    {
                                        bw.CancelAsync();
                                    }
                                    else if (dr == DialogResult.Abort)
                                    {
                                        gpb.Front_cover = file.FullName;
                                        gpb.ModifyBook();
                                        fManual = false;
                                        fSave = true;
                                    }
                                }
                                else
                                {
                                    if (fSave)
                                    {
                                        gpb.Front_cover = file.FullName;
                                        gpb.ModifyBook();
                                    }
                                }
                            }
                            path = Path.GetFileName(row["Back"].ToString());
                            if (String.Intern(path) == String.Intern(name))
                            {
                                fFindFile = true;
                                var gpb = new GetParametersBook(Convert.ToInt32(row["Book_Id"]));
                                foundBackCOver++;
                                if (fManual)
                                {
                                    // Passing true makes ManualScan preview the stored back cover
                                    // instead of the front one.
                                    var dr = ManualScan(file, gpb, true);
                                    if (dr == DialogResult.OK)
                                    {
                                        gpb.Back_cover = file.FullName;
                                        gpb.ModifyBook();
                                    }
                                    else if (dr == DialogResult.Ignore)
                                    {
                                        bw.CancelAsync();
                                    }
                                    else if (dr == DialogResult.Abort)
                                    {
                                        gpb.Back_cover = file.FullName;
                                        gpb.ModifyBook();
                                        fManual = false;
                                        fSave = true;
                                    }
                                }
                                else
                                {
                                    if (fSave)
                                    {
                                        gpb.Back_cover = file.FullName;
                                        gpb.ModifyBook();
                                    }
                                }
                            }
                        }
                    }
                }
                // i counts files processed in this directory and feeds the progress index. Files
                // with no match at all are added to the unmatched list, so the same name can
                // appear there once for each directory where it occurs.
                i++;
                if (!fFindFile)
                {
                    unmatched.Add(name);
                }
                // The file count passed here comes from a fresh directory listing, not from the
                // files array used for the loop.
                bw.ReportProgress(i, new ScanArguments(dir.FullName, dir.GetFiles().Length));
            }

            // Subdirectories are visited depth-first, after all files of the current directory are
            // done.
            if (fInclude)
            {
                foreach (var subdir in dir.GetDirectories())
                {
                    if (bw.CancellationPending)
                    {
                        break;
                    }
                    ChangePathBook(subdir);
                }
            }
        }

        /// <summary>
        /// Fills a ScanFileManual dialog comparing the found file with what the record stores and
        /// returns the user's choice. It is called from the worker thread inside ChangePathBook.
        /// Images are shown side by side with the stored cover; other files are shown against the
        /// stored Location.
        /// </summary>
        public DialogResult ManualScan(FileInfo file, GetParametersBook gpb, bool backCover)
        {
            var sfm = new ScanFileManual();
            sfm.lblFilePath.Text = file.FullName;
            sfm.lblFileAtributes.Text = file.Length + " bytes, " + file.LastWriteTime.ToLongDateString() + ", " + file.LastWriteTime.ToShortTimeString();
            sfm.lblTitleBook.Text = gpb.Title;
            
            if((file.Extension.ToLower() == ".jpg")
                   || (file.Extension.ToLower() == ".png")
                   || (file.Extension.ToLower() == ".gif")
                   || (file.Extension.ToLower() == ".bmp")
                )
            {
                // A found image that fails to load only produces a message box, and the preview
                // stays empty. chbExists is ticked only when the stored cover file exists and
                // loads.
                sfm.lblDataBaseAtributes.Text = null;
                try
                {
                    sfm.pbFoundFile.Image = Image.FromFile(file.FullName);
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
                
                if (!backCover)
                {
                    sfm.lblPath.Text = gpb.Front_cover;
                    if (File.Exists(gpb.Front_cover))
                    {
                        try
                        {
                            sfm.pbDataBase.Image = Image.FromFile(gpb.Front_cover);
                            sfm.chbExists.Checked = true;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK,MessageBoxIcon.Error);
                        }
                    }
                }
                else 
                {
                    sfm.lblPath.Text = gpb.Back_cover;
                    if (File.Exists(gpb.Back_cover))
                    {
                        try
                        {
                            sfm.pbDataBase.Image = Image.FromFile(gpb.Back_cover);
                            sfm.chbExists.Checked = true;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                        }
                    }
                }
            }
            else
            {
                // For non-images the dialog shows the stored path and size, the shell icon of the
                // found file, and a blue or red book picture depending on whether the stored
                // Location still exists.
                sfm.lblPath.Text = gpb.Location;
                sfm.lblDataBaseAtributes.Text = gpb.Size_nature + " bytes";
                sfm.chbExists.Checked = File.Exists(gpb.Location);
                using (Icon fileIcon = IconReader.GetFileIcon(file.FullName, IconReader.IconSize.Large, false))
                {
                    sfm.pbFoundFile.Image = fileIcon.ToBitmap();
                }

                sfm.pbFoundFile.SizeMode = sfm.pbDataBase.SizeMode = PictureBoxSizeMode.CenterImage;

                if (File.Exists(gpb.Location))
                {
                    sfm.pbDataBase.Image = Properties.Resources.book_blue;
                }
                else
                {
                    sfm.pbDataBase.Image = Properties.Resources.book_red;
                }
            }
            // ShowDialog blocks the calling worker thread until the user answers, which pauses the
            // scan.
            var result = sfm.ShowDialog();
            // The previews keep their files open until they are disposed.
            if (sfm.pbFoundFile.Image != null) sfm.pbFoundFile.Image.Dispose();
            if (sfm.pbDataBase.Image != null) sfm.pbDataBase.Image.Dispose();
            sfm.Dispose();
            return result;
        }

        /// <summary>
        /// Runs on the form's thread through OnChange. With 5 files, i goes 0 to 4 and Maximum
        /// becomes 5 - 1 = 4.
        /// </summary>
        private void bw_ProgressChanged(UIProgress uip)
        {
            lblCurrFoler.Text = uip.namesrc;
            lblCurrFile.Text = uip.namedst;
            tspb.Value = uip.index;
            tspb.Maximum = (int)uip.size - 1;
        }

        /// <summary>
        /// Runs on the form's thread through Invoke. The answer is stored in err.result, and the
        /// worker reads it after Invoke returns, which works because Invoke waits for this method
        /// to finish.
        /// </summary>
        private void bw_OnError(UIError err)
        {
            var msg = string.Format(StringResources.AEM_errorcopy, err.path, err.msg);
            err.result = MessageBox.Show(msg, StringResources.AEM_exception_title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Re-enables the button that a stop request disabled. A cancelled run shows nothing, and a
        /// run that threw shows its message. Otherwise the summary lists the counts and then the
        /// unmatched names: for unmatched {"x.txt", "y.doc"} it shows "(2):" followed by each name
        /// on its own line.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnScan.Text = "Start Scan";
            btnScan.Enabled = true;
            if (!e.Cancelled)
            {
                if (e.Error != null)
                {
                    MessageBox.Show(e.Error.Message, StringResources.AEM_exception_title);
                }
                else
                {
                    var sb = new StringBuilder();
                    foreach (string filename in unmatched)
                    {
                        sb.AppendLine(filename);
                    }
                    var sm = new ScanMessage();
                    sm.Text = StringResources.Scan_complete;
                    sm.txtMessage.Text = e.Result + "\r\n" + StringResources.Scan_ignore + " (" + unmatched.Count + "):\r\n" + sb;
                    sm.ShowDialog(this);
                }
            }
            gpScan.Visible = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Keeps folderpath in step with the box, including changes made by the folder dialog and
        /// the settings binding.
        /// </summary>
        private void txtFolder_TextChanged(object sender, EventArgs e)
        {
            folderpath = txtFolder.Text;
        }

        /// <summary>
        /// In manual mode saving is decided in each dialog, so the checkbox is cleared and
        /// disabled. Switching back to automatic re-enables it but leaves it unchecked.
        /// </summary>
        private void rbManual_CheckedChanged(object sender, EventArgs e)
        {
            chbSaveResult.Enabled = !rbManual.Checked;
            if (rbManual.Checked) chbSaveResult.Checked = false;
        }
    }

    /// <summary>
    /// Holds a directory path and its file count; ChangePathBook passes one as the user state of
    /// ReportProgress.
    /// </summary>
    public class ScanArguments
    {
        private string dir;
        private int lenght;

        public ScanArguments(string dir, int lenght)
        {
            Dir = dir;
            Lenght = lenght;
        }

        public int Lenght
        {
            get { return lenght; }
            set { lenght = value; }
        }

        public string Dir
        {
            get { return dir; }
            set { dir = value; }
        }
    }

    /// <summary>
    /// Holds a scan folder and three option flags. Note the constructor order: path, subdirectory,
    /// manual, find images.
    /// </summary>
    public class BeginScanArguments
    {
        private bool _bFindImages;
        private bool _bManual;
        private bool _bSubDirectory;
        private string path;

        public BeginScanArguments(string path, bool _bSubDirectory, bool _bManual, bool _bFindImages)
        {
            Path = path;
            bSubDirectory = _bSubDirectory;
            bManual = _bManual;
            bFindImages = _bFindImages;
        }

        public bool bSubDirectory
        {
            get { return _bSubDirectory; }
            set { _bSubDirectory = value; }
        }

        public bool bManual
        {
            get { return _bManual; }
            set { _bManual = value; }
        }

        public bool bFindImages
        {
            get { return _bFindImages; }
            set { _bFindImages = value; }
        }

        public string Path
        {
            get { return path; }
            set { path = value; }
        }
    }
}
