/*
 * Main window of a book catalogue. It opens a database file (at start-up when autoload applies,
 * from the open dialog, or right after creating one) by clearing the current state and running the
 * bwLoad worker behind a modal indicator dialog. The static BindingSource bd feeds the grid
 * dgvBook, and its position and list events keep the status bar showing "current of total".
 * Navigation buttons either move bd in table view or walk grid cells row by row in thumbnail view.
 * Column layouts come from saved profiles listed in cmbViewBook, with a built-in default when none
 * applies, and statistics are recomputed after each editing dialog closes.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Data.OleDb;
using System.Reflection;
using System.Xml.Serialization;
using System.Threading;
using AlfaControls;
using solmeren.Controls;
using solmeren.Main;

namespace solmeren
{
    public partial class MainForm : Form
    {
        #region variable
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Modal progress dialog shown while bwLoad runs; a new one is created for every load.
        /// </summary>
        indicatorForm iform;
        /// <summary>
        /// File name part of the loaded path, without its directory.
        /// </summary>
        string filename = null;
        int BookId;
        /// <summary>
        /// The add-book editor while its dialog is open, and null again once the dialog closes.
        /// </summary>
        public BookEdit be = null;
        object drdeleteBook;
        TreeNode tnselected = null;
        private bool fSearch;

        DrawBookPanel dbp = new DrawBookPanel();
        /// <summary>
        /// Static, so every MainForm instance shares the same binding source; the grid and both
        /// status handlers read it.
        /// </summary>
        public static BindingSource bd = new BindingSource();
        /// <summary>
        /// Cleared on every database load, so selections never carry over from one file to the
        /// next.
        /// </summary>
        public List<SelectedBooks> selectedbooks = new List<SelectedBooks>();
        public List<SelectedBooks> findbooks = new List<SelectedBooks>();
        private List<string> algenre = new List<string>();

        #endregion variable

        #region controls
        private IContainer components;
        private MenuStrip mainMenu;
        private ToolStripMenuItem tsmiFile;
        private ToolStripMenuItem tmsiOpen;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tmsiExit;
        private StatusStrip statusStrip;
        public BackgroundWorker bwLoad;
        private ToolStripStatusLabel tsStatus;
        private ToolStripMenuItem viewToolStripMenuItem;
        private Panel pCover;
        private TrackBar tbThumb;
        private NumericUpDown numColl;
        private Label label1;
        public DataGridView dgvBook;
        private ImageList imageListTreeView;
        private ImageList imageListDrag;
        private ToolStripMenuItem tsmiNew;
        private SplitterCustom scTreeView;
        private SplitterCustom scProperties;
        private SplitterCustom scTreeViewPic;
        private PictureBox pbCover;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem queryInternetOptionsToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem tsmiabout;
        private ToolStripMenuItem bookToolStripMenuItem;
        private PictureBox pbThumbsMax;
        private PictureBox pictureBox3;
        private PictureBox pbThumbsMin;
        private ToolStripStatusLabel tslblBook;
        private ToolStripStatusLabel tsslGenre;
        private ToolStripStatusLabel tsslPub;
        private ToolStripStatusLabel tsslSeries;
        private ToolStripStatusLabel tsslDisplaybooks;
        public TreeViewWithPaint tvMain;
        private ToolStripMenuItem tsbtncopySelectedBook;
        private ToolStripMenuItem tsbtnExport;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem tsbtnXML;
        private ToolStripMenuItem tsmiReports;
        private ToolStripMenuItem tsbtnfullRepor;
        private ToolStripMenuItem tsmiunselectSelectedBooks;
        private ToolStripMenuItem tsmiselectAllDisplayed;
        private ToolStripMenuItem tsmidisplaySelectedBooks;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem addNewBookToolStripMenuItem;
        private ToolStripMenuItem tsmideleteSelectedBooks;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem deleteSelectedBookToolStripMenuItem;
        private ToolStripStatusLabel tsslSelectedBooks;
        private ToolStripMenuItem tsmiSetMarkedBookParameters;
        private ToolStripMenuItem tsmiAddRescanBook;
        private ToolStripButton tsbtnNew;
        private ToolStripButton tsbtnOpen;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsbtnAddNewBook;
        private ToolStripButton tsbtnDeleteBook;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbtnFirst;
        private ToolStripButton tsbtnLeft;
        private ToolStripButton tsbtnRight;
        private ToolStripButton tsbtnEnd;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton tsbtnManagedGenre;
        private ToolStripButton tcbtnManagedPubList;
        private ToolStripButton tsbtnSeriesList;
        private ToolStripButton tsbtnAuthors;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripLabel toolStripLabel2;
        private ToolStripComboBox cmbViewBook;
        private ToolStripComboBox cmbCriteria;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripDropDownButton tsddbSearch;
        private ToolStripMenuItem titleToolStripMenuItem;
        private ToolStripMenuItem authorToolStripMenuItem;
        private ToolStripMenuItem iSBN10ToolStripMenuItem;
        private ToolStripMenuItem iSBN13ToolStripMenuItem;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStrip tsIcon;
        private ToolStripMenuItem tsmiCompactRepair;
        private NotifyIcon NotifyIcon;
        private ToolStripMenuItem tsmiBackup;
        private ToolStripStatusLabel tsslAuthors;
        private CustomPanel PanelFullPath;
        private Label lblMainPath;
        private PictureBox pbMainlblIcon;
        private FlipPanel flipPanel;
        private PictureBox pbBackCover;
        private Panel pArrow;
        private ToolStripMenuItem tsmiAddMarkedBooks;
        private ToolStripMenuItem tsmipanelTree;
        private ToolStripMenuItem tsmipanelFullPath;
        private ToolStripMenuItem tsmipanelBookProperties;
        private ToolStripMenuItem tsmipanelFrontBackCover;
        private ToolStripMenuItem tlsbtnPanelthumbs;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem tsmirefresh;
        private ContextMenuStrip conmsDataGrid;
        private ToolStripMenuItem tsmiColumn;
        private ToolStripMenuItem tsmiaddColumns;
        private ToolStripMenuItem tsmisaveCurrentProfile;
        private ToolStripMenuItem tsmiresetCurrentColumnToDefault;
        private ToolStripButton tsbThumbView;
        private ToolStripMenuItem tsmiAddBookFormFolder;
        public ToolStrip tsLeft;
        public ToolStripButton btnOpenBook;
        public ToolStripButton btnCopyBook;
        public ToolStripButton btnBookProperties;
        public ToolStripButton btnCopyCover;
        private Panel pBookProperties;
        private ToolStripLabel toolStripLabel3;
        private ContextMenuStrip conmstvMain;
        private ToolStripMenuItem tsmiEdit;
        private ToolStripMenuItem tsmiManaged;
        private solmeren.Main.BookPropertiesPanel pbp;
        private Label lblArrow;
        private ToolStripMenuItem statisticToolStripMenuItem;
        private ToolStripMenuItem tsmiGenreStat;
        private ToolStripMenuItem tsmipublisher;
        private ToolStripMenuItem tsmiseries;
        private ToolStripMenuItem tsmidateAddToDatabase;
        private ToolStripMenuItem tsnipublishedDate;
        private ToolStripButton tsbtnRefresh;
        private ToolTip tooltipMain;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem managedGenreToolStripMenuItem;
        private ToolStripMenuItem managedPublisherToolStripMenuItem;
        private ToolStripMenuItem managedSeriesToolStripMenuItem;
        private ToolStripMenuItem managedAuthorsToolStripMenuItem;
        #endregion controls

        public string Version
        {
            get
            {
                // Stays empty when the assembly has no AssemblyProductAttribute, which leaves the
                // window title blank.
                string versionName = string.Empty;
                var titleAttributes =
                  Assembly.GetExecutingAssembly().GetCustomAttributes(
                    typeof(AssemblyProductAttribute), false);
                if (titleAttributes.Length > 0)
                {
                    versionName =
                      ((AssemblyProductAttribute)titleAttributes[0]).Product
                      + " " +
                      Assembly.GetExecutingAssembly().GetName().Version.ToString();
                }
                return versionName;
            }
        }


        #region ctor
        public MainForm()
        {
            InitializeComponent();

            // Double buffering with all painting in WM_PAINT and Opaque, so the form skips erasing
            // its background, reduces flicker when the large grid and panels redraw.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.Opaque, true);
            this.UpdateStyles();

            // The book properties panel stays hidden until a book is shown.
            pbp.Visible = false;

            // When hidden on start the form opens minimized, out of the taskbar, and reachable
            // only through the tray icon.
            if (Properties.Settings.Default.bHideOnStart)
            {
                this.ShowInTaskbar = false;
                this.WindowState = FormWindowState.Minimized;
                NotifyIcon.Visible = true;
            }
            else
            {
                this.ShowInTaskbar = true;
                this.WindowState = FormWindowState.Maximized;
            }
            // The window and the tray icon share one icon built from the same bitmap.
            Icon = NotifyIcon.Icon = Program.BitmapToIcon(Properties.Resources.AEM);
            // Later replaced by the version plus the loaded file path.
            Text = Version;
        }
        #endregion ctor


        private void MainForm_Load(object sender, EventArgs e)
        {
            // Search settings and the library table are prepared before any database is opened,
            // since a load may start at the end of this method.
            Program.hUseLib = HashAccess.CreateHash(solmeren.Properties.Settings.Default.SearchUse);
            Program.tbl = LoadDll.GetDllsInfo();
            // AcceptChanges marks every row as unchanged, so later edits to the table can be told
            // apart from the rows just loaded.
            Program.tbl.AcceptChanges();
            tbThumb.Minimum = solmeren.Properties.Settings.Default.tbThumbMin;
            tbThumb.Maximum = solmeren.Properties.Settings.Default.tbThumbMax;

            // Hooked once here, before any data is bound, so the first load already updates the
            // status bar.
            bd.ListChanged += new ListChangedEventHandler(bd_ListChanged);
            bd.PositionChanged += new EventHandler(bd_PositionChanged);
            Menu_Visible_Changes(false);

            // Tree nodes refer to these images by position, so the order of the Add calls is the
            // index order; inserting or moving one shifts every image after it.
            imageListTreeView.Images.Add(Properties.Resources._0data);
            imageListTreeView.Images.Add(Properties.Resources._1);
            imageListTreeView.Images.Add(Properties.Resources._2font);
            imageListTreeView.Images.Add(Properties.Resources._3book_blue);
            imageListTreeView.Images.Add(Properties.Resources._4box_closed);
            imageListTreeView.Images.Add(Properties.Resources._5box);
            imageListTreeView.Images.Add(Properties.Resources._6houses);
            imageListTreeView.Images.Add(Properties.Resources._7house);
            imageListTreeView.Images.Add(Properties.Resources._8books);
            imageListTreeView.Images.Add(Properties.Resources._9calendar);
            imageListTreeView.Images.Add(Properties.Resources._10workstation2);
            imageListTreeView.Images.Add(Properties.Resources._11book_open);
            imageListTreeView.Images.Add(Properties.Resources._13folder_closed);
            imageListTreeView.Images.Add(Properties.Resources._12folder);
            imageListTreeView.Images.Add(Properties.Resources.user1);
            // Gives the embedded browser an empty page before any book is shown.
            pbp.wb.DocumentText = "<html><body></body></html>";

            // Autoload happens only when enabled, the saved path is not empty and the file still
            // exists; otherwise the form starts with no catalogue.
            if (solmeren.Properties.Settings.Default.bAutoload &&
                !string.IsNullOrEmpty(solmeren.Properties.Settings.Default.sDatabasepath) &&
                File.Exists(solmeren.Properties.Settings.Default.sDatabasepath))
            {
                // The splash screen is faded out first because the load below opens a modal
                // dialog.
                Splash.Fadeout();
                LoadDataBase(solmeren.Properties.Settings.Default.sDatabasepath);
            }
        }

        #region Binding Source functions

        private void bd_PositionChanged(object sender, EventArgs e)
        {
            // Position is zero-based and is -1 for an empty list, so the third of ten books reads
            // 3 and 10, and an empty list reads 0 and 0.
            tsslDisplaybooks.Text = string.Format(StringResources.Main_currenttotal, bd.Position + 1, bd.Count);
        }

        private void bd_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Any change to the list also refreshes the statistics, since counts may have changed.
            tsslDisplaybooks.Text = string.Format(StringResources.Main_currenttotal, bd.Position + 1, bd.Count);
            Statistics();
        }
        #endregion

        /// <summary>
        /// Асинхронная загрузка базы данных
        /// </summary>
        private void LoadDataBase(string filepath)
        {
            // A missing or empty path is ignored silently, with nothing cleared.
            if (string.IsNullOrEmpty(filepath) || !File.Exists(filepath))
            {
                return;
            }

            // The full path is kept in Program.strFile and shown in the title after the version.
            Program.strFile = filepath;
            filename = Path.GetFileName(filepath);
            Text = Version + " - " + filepath;
            // Detached while the grid is cleared and rebound, so those changes do not run the
            // cell-change handler.
            dgvBook.CurrentCellChanged -= new EventHandler(dgvBook_CurrentCellChanged);
            pbp.Visible = false;
            dgvBook.Visible = false;
            pbCover.Image = null;

            // Filter and sort are dropped before unbinding so the next data set does not start
            // with the old view.
            if (bd.DataSource != null)
            {
                bd.RemoveFilter();
                bd.RemoveSort();
                bd.DataSource = null;
            }
            if (Program.ds != null)
            {
                // Clear empties all tables but keeps the same DataSet object.
                Program.ds.Clear();
            }
            if (tvMain.Nodes.Count != 0)
            {
                tvMain.Nodes.Clear();
            }
            if (selectedbooks.Count != 0)
            {
                selectedbooks.Clear();
            }

            // Row and column handlers are removed before the tables refill; removing a handler
            // that was never added does nothing, so this also works on the first load.
            Program.ds.Series.RowChanged -= new DataRowChangeEventHandler(Series_RowChanged);
            Program.ds.Publishers.RowChanged -= new DataRowChangeEventHandler(Publishers_RowChanged);
            Program.ds.Genre.RowChanged -= new DataRowChangeEventHandler(Genre_RowChanged);
            Program.ds.Authors.RowChanged -= new DataRowChangeEventHandler(Authors_RowChanged);
            Program.ds.Books.RowDeleted -= new DataRowChangeEventHandler(Books_RowDeleted);
            Program.ds.Books.RowDeleting -= new DataRowChangeEventHandler(Books_RowDeleting);
            Program.ds.Book_Author.RowDeleting -= new DataRowChangeEventHandler(Book_Author_RowDeleting);
            Program.ds.Book_Author.ColumnChanged -= new DataColumnChangeEventHandler(Book_Author_ColumnChanged);
            Program.ds.Genre.RowDeleting -= new DataRowChangeEventHandler(Genre_RowDeleting);
            
            iform = new indicatorForm();
            // The worker starts first and the indicator is then shown modally, so the user cannot
            // interact with the form until the dialog is closed; RunWorkerAsync throws if a
            // previous load is still running.
            bwLoad.RunWorkerAsync();
            iform.ShowDialog(this);
        }

        private void tmsiOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = StringResources.Main_openfilter;
                dialog.CheckPathExists = true;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The chosen path is saved before loading so the next start can autoload it.
                    solmeren.Properties.Settings.Default.sDatabasepath = dialog.FileName;
                    solmeren.Properties.Settings.Default.Save();
                    LoadDataBase(dialog.FileName);
                }
            }
        }

        #region tool strip control
        private void tmsiExit_Click(object sender, EventArgs e)
        {
            // Ends the message loop of the UI thread.
            Application.ExitThread();
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            scTreeView.Panel1Collapsed = true;
        }

        private void tsbtnAddNewBook_Click(object sender, EventArgs e)
        {
            this.dgvBook.SuspendLayout();
            // The editor is started with Book_Id 0 and kept in be while its dialog is open.
            be = new BookEdit();
            be.Icon = Program.BitmapToIcon(Properties.Resources.book_blue_add);
            be.Book_Id = 0;
            be.ShowDialog(this);
            // A count of one after the dialog means this is the only book in the catalogue, so the
            // publisher and series tree branches are refreshed.
            if (bd.Count == 1)
            {
                tvMainEvent.tvMainValue_Changed("Publisher");
                tvMainEvent.tvMainValue_Changed("Serie");
            }
            // Disposed and cleared so be is null again when no editor is open.
            be.Dispose();
            be = null;
            dgvBook.ResumeLayout();
            Statistics();

            if (this.ThumbnailView)
            {
                // The thumbnail grid is rebuilt with the current filter and no sort so the added
                // book appears.
                Customize.ThumbnailView_Build(bd.Filter, null, ref dgvBook, ref numColl, ref tbThumb);
            }
        }

        private void tsbtnManagedGenre_Click(object sender, EventArgs e)
        {
            // Each managing dialog is modal and disposed by using; statistics are recomputed once
            // it closes.
            using (GenreManaged edl = new GenreManaged())
            {
                edl.Icon = Program.BitmapToIcon(Properties.Resources.box_closed);
                edl.ShowDialog(this);
                Statistics();
            }
        }

        private void tsbtnSeriesList_Click(object sender, EventArgs e)
        {
            using (SeriesManaged sm = new SeriesManaged())
            {
                sm.Icon = Program.BitmapToIcon(Properties.Resources.books);
                sm.ShowDialog();
                Statistics();
            }
        }

        private void tsbtnAuthors_Click(object sender, EventArgs e)
        {
            using (AuthorsManaged am = new AuthorsManaged())
            {
                am.Icon = Program.BitmapToIcon(Properties.Resources.users2);
                am.ShowDialog(this);
                Statistics();
            }
        }

        private void tcbtnManagedPubList_Click(object sender, EventArgs e)
        {
            using (PublishersManaged pm = new PublishersManaged())
            {
                pm.Icon = Program.BitmapToIcon(Properties.Resources.house);
                pm.ShowDialog(this);
                Statistics();
            }
        }

        private void tsmiNew_Click(object sender, EventArgs e)
        {
            // LoadDataBase ignores a path that is empty or does not exist, so only an existing
            // created file gets opened.
            string newdatabase = CreateNewBase.Create();
            solmeren.Properties.Settings.Default.sDatabasepath = newdatabase;
            solmeren.Properties.Settings.Default.Save();
            LoadDataBase(newdatabase);
        }

        private void tsbtnLeft_Click(object sender, EventArgs e)
        {
            // Every navigation button does nothing while the grid has no current cell.
            if (dgvBook.CurrentCell == null)
            {
                return;
            }

            // In thumbnail view each cell is one book, laid out row by row, so moving left steps
            // back one cell and wraps across rows.
            if (ThumbnailView)
            {
                // The top-left cell is the first book, so there is nothing before it.
                if (dgvBook.CurrentCell == dgvBook.Rows[0].Cells[0])
                {
                    return;

                }
                if (dgvBook.CurrentCell.ColumnIndex == 0)
                {
                    // From column 0 the move wraps to the last column of the previous row; with 4
                    // columns, row 2 column 0 goes to row 1 column 3.
                    dgvBook.CurrentCell = dgvBook.Rows[dgvBook.CurrentRow.Index - 1].Cells[dgvBook.Columns.Count - 1];
                }
                else
                {
                    dgvBook.CurrentCell = dgvBook.Rows[dgvBook.CurrentRow.Index].Cells[dgvBook.CurrentCell.ColumnIndex - 1];
                }
            }
            else
            {
                // In table view each row is a book, and moving the binding source moves the grid's
                // current row with it.
                bd.MovePrevious();
            }
        }

        private void tsbtnRight_Click(object sender, EventArgs e)
        {
            if (dgvBook.CurrentCell == null)
            {
                return;
            }

            if (ThumbnailView)
            {
                // Stops at the last cell that holds a book, not at the grid's bottom-right cell.
                if (dgvBook.CurrentCell == GetLastCell(dgvBook.RowCount, dgvBook.Columns.Count))
                {
                    return;
                }

                if (dgvBook.CurrentCell.ColumnIndex == dgvBook.Columns.Count - 1)
                {
                    // From the last column the move wraps to column 0 of the next row.
                    dgvBook.CurrentCell = dgvBook.Rows[dgvBook.CurrentRow.Index + 1].Cells[0];
                }
                else
                {
                    dgvBook.CurrentCell = dgvBook.Rows[dgvBook.CurrentRow.Index].Cells[dgvBook.CurrentCell.ColumnIndex + 1];
                }
            }
            else
            {
                bd.MoveNext();
            }
        }

        private void tsbtnFirst_Click(object sender, EventArgs e)
        {
            if (dgvBook.CurrentCell == null)
            {
                return;
            }

            if (ThumbnailView)
            {
                // The first book is always the top-left cell in thumbnail view.
                dgvBook.CurrentCell = dgvBook.Rows[0].Cells[0];
            }
            else
            {
                bd.MoveFirst();
            }
        }

        private void tsbtnEnd_Click(object sender, EventArgs e)
        {
            if (dgvBook.CurrentCell == null)
            {
                return;
            }

            if (ThumbnailView)
            {
                // The last book may sit before the end of the last row, so the cell is searched
                // for rather than taken as the bottom-right one.
                dgvBook.CurrentCell = GetLastCell(dgvBook.RowCount, dgvBook.Columns.Count);
            }
            else
            {
                bd.MoveLast();
            }
        }

        private DataGridViewCell GetLastCell(int row, int col)
        {
            // Walks left along the last row from the given column until a cell has a non-null Tag;
            // with 10 books in 4 columns (3 rows), a call with 3 and 4 tests row 2 columns 3 and
            // 2, finds column 1 tagged and returns it.
            if (dgvBook.Rows[row - 1].Cells[col - 1].Tag != null)
            {
                return dgvBook.Rows[row - 1].Cells[col - 1];
            }
            return GetLastCell(row, col - 1);
        }


        #endregion tool strip control


        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ProgProperties frmProperties = new ProgProperties())
            {
                frmProperties.Icon = Program.BitmapToIcon(Properties.Resources.gear);
                frmProperties.ShowDialog(this);
                // The tray icon follows the always-show setting as it stands after the options
                // dialog closes.
                this.NotifyIcon.Visible = solmeren.Properties.Settings.Default.bAlwaysShow;
            }
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            pCover.Visible = false;
            // Unchecking the menu item also raises its CheckStateChanged, which sets the panel's
            // visibility to the same false value.
            tlsbtnPanelthumbs.Checked = false;
        }


        private void tlsbtnPanelthumbs_CheckStateChanged(object sender, EventArgs e)
        {
            pCover.Visible = tlsbtnPanelthumbs.Checked;
        }



        private void pbThumbsMax_Click(object sender, EventArgs e)
        {
            // Only the saved thumbnail size is set here; the track bar itself is not moved.
            solmeren.Properties.Settings.Default.tbThumbCurrentValue = tbThumb.Maximum;
        }

        private void pbThumbsMin_Click(object sender, EventArgs e)
        {
            solmeren.Properties.Settings.Default.tbThumbCurrentValue = tbThumb.Minimum;
        }

        private void tbThumb_ValueChanged(object sender, EventArgs e)
        {
            // The thumbnail grid is rebuilt with the current filter and sort, then settings are
            // saved on every change.
            Customize.ThumbnailView_Build(bd.Filter, bd.Sort, ref dgvBook, ref numColl, ref tbThumb);
            solmeren.Properties.Settings.Default.Save();
        }

        private void NextBook_Click(object sender, EventArgs e)
        {
            // Stops on the last row; otherwise selects column 1 of the next row and runs the click
            // handler directly with null event data, so that handler must accept a null argument.
            if (dgvBook.CurrentRow.Index + 1 != dgvBook.RowCount)
            {
                dgvBook.CurrentCell = dgvBook.Rows[dgvBook.CurrentRow.Index + 1].Cells[1];
                dgvBook_CellMouseClick(this, null);
            }
        }

        private void PrevBook_Click(object sender, EventArgs e)
        {
            // Stops on the first row; otherwise moves up one row the same way.
            if (dgvBook.CurrentRow.Index != 0)
            {
                dgvBook.CurrentCell = dgvBook.Rows[dgvBook.CurrentRow.Index - 1].Cells[1];
                dgvBook_CellMouseClick(this, null);
            }
        }

        private void numColl_ValueChanged(object sender, EventArgs e)
        {
            // A new column count rebuilds the thumbnail grid in the same way as a thumbnail size
            // change.
            Customize.ThumbnailView_Build(bd.Filter, bd.Sort, ref dgvBook, ref numColl, ref tbThumb);
            solmeren.Properties.Settings.Default.Save();
        }

        private void cmbViewBook_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
           

            if (cmbViewBook.SelectedItem != null)
                tsStatus.Text = StringResources.Main_applyprofile + ((FileInfo)cmbViewBook.SelectedItem).Name;
            
            // Layout is suspended while columns are rebuilt so the grid does not redraw for each
            // change.
            dgvBook.SuspendLayout();
             
            // With no profile file at all the default layout below is used.
            if (!ThumbnailView && (cmbViewBook.SelectedIndex != -1 || cmbViewBook.Items.Count == 0))
            {
                // Table view has no thumbnail panel, and its menu item is disabled below.
                pCover.Visible = false;
                dgvBook.ScrollBars = ScrollBars.Vertical;

                // Unbinding and clearing first makes the grid regenerate its bound columns from
                // bd, then the unbound Check and Authors columns are added after them.
                dgvBook.DataSource = null;
                dgvBook.Columns.Clear();
                dgvBook.DataSource = bd;
                DataGridViewCheckBoxColumn chk = new DataGridViewCheckBoxColumn();
                chk.Name = "Check";
                dgvBook.Columns.Add(chk);
                DataGridViewTextBoxColumn tbAuthor = new DataGridViewTextBoxColumn();
                tbAuthor.Name = "Authors";
                // Authors is not bound to a data column, so it cannot be sorted by the grid.
                tbAuthor.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvBook.Columns.Add(tbAuthor);

                tlsbtnPanelthumbs.Enabled = false;
                dgvBook.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgvBook.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                dgvBook.ColumnHeadersVisible = true;


                // Every column starts hidden; only the profile or the default layout below makes
                // columns visible.
                foreach (DataGridViewColumn column in dgvBook.Columns)
                {
                    column.Visible = false;
                }

                // Falls back to the default layout when no profile could be applied.
                if (!this.SetDataTableProfile())
                {
                    tsStatus.Text = StringResources.Main_profiledefault;
                    foreach (DataGridViewColumn column in dgvBook.Columns)
                    {
                        switch (column.Name)
                        {
                            // Default order places columns at display indexes 0 to 6 and then 8;
                            // any name not found in the grid is simply not matched.
                            case "Check": column.Visible = true; column.DisplayIndex = 0; column.Width = 40; break;
                            case "Thumbs":
                                column.Visible = true;
                                column.DisplayIndex = 1;
                                column.Width = 100;

                                // The cast needs Thumbs to be an image column; a missing thumbnail
                                // shows the default book picture, zoomed with 10 pixels of
                                // padding.
                                DataGridViewImageColumn img = (DataGridViewImageColumn)column;
                                img.ImageLayout = DataGridViewImageCellLayout.Zoom;
                                img.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(10);
                                img.DefaultCellStyle.NullValue = Properties.Resources.book_blue;
                                break;
                            case "Genre": column.Visible = true; column.DisplayIndex = 2; break;
                            case "Publisher": column.Visible = true; column.DisplayIndex = 3; break;
                            case "Series": column.Visible = true; column.DisplayIndex = 4; break;
                            case "Authors": column.Visible = true; column.DisplayIndex = 5; break;
                            case "Title": column.Visible = true; column.DisplayIndex = 6; column.Width = 308; break;
                            case "Date_Add": column.Visible = true; column.DisplayIndex = 8; break;
                        }
                    }
                }
                else
                {
                    tsStatus.Text = StringResources.Main_done;
                }

                dgvBook.Focus();
                if (!ThumbnailView)
                {
                   // Row heights fit only the rows currently on screen, which keeps the resize
                   // short for large lists.
                   dgvBook.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
                }
                // Horizontal scrolling is restored once the columns are in place.
                dgvBook.ScrollBars = ScrollBars.Both;
            }
            // Layout resumes in both views, as it was suspended in both; no immediate layout pass
            // is forced, since table rows were already resized just above.
            dgvBook.ResumeLayout(false);
            Cursor.Current = Cursors.Default;
        }

        private bool SetDataTableProfile()
        {
            // When nothing is selected but profiles exist, the first one is selected, 1 plus -1
            // giving index 0; setting SelectedIndex raises SelectedIndexChanged, and false is
            // returned here.
            if (cmbViewBook.SelectedIndex == -1 && cmbViewBook.Items.Count > 0)
            {
                cmbViewBook.SelectedIndex = cmbViewBook.SelectedIndex + 1;
                return false;
            }
            if (cmbViewBook.SelectedItem == null)
                return false;

            // The profile is loaded by file name only, and the stored object must be a
            // List<PropertyColumn>; a null result leaves the default layout.
            List<PropertyColumn> listPCol = (List<PropertyColumn>)Program.serializationOperation.LoadSerializationObject(((FileInfo)cmbViewBook.SelectedItem).Name);
            if (listPCol == null)
            {
                return false;
            }
            // The shown columns are placed in ascending saved position, each just after the one
            // placed before it: setting a DisplayIndex moves other columns, and Mono's grid may put
            // a column on either side of one that already has that index.
            listPCol.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            DataGridViewColumn last = null;
            foreach (var o in listPCol)
            {
                if (o.ColumnVisible)
                {
                    o.SetDataGridViewColumnProperties(dgvBook.Columns[o.ColumnName]);
                    // Each visible column goes just after the previous one placed; saved indexes
                    // 2, 5 and 9 end at 0, 1 and 2, and columns not visible in the profile stay
                    // hidden.
                    dgvBook.Columns[o.ColumnName].DisplayIndex = last == null ? 0 : last.DisplayIndex + 1;
                    last = dgvBook.Columns[o.ColumnName];
                }
            }

            // True means a profile was applied, even if it had no visible columns.
            return true;
        }

        private void pbCover_Click(object sender, EventArgs e)
        {
            // The cover window opens only when a cover path has been stored in the picture's Tag.
            if (pbCover.Tag != null)
            {
                using (ShowCover sc = new ShowCover(pbCover.Tag.ToString()))
                    sc.ShowDialog();
            }
        }

        private void btnBookProperties_Click(object sender, EventArgs e)
        {
            // Opens the properties of the current book only when the grid has a current cell.
            if (dgvBook.CurrentCell != null)
                DoubleClickCurrentCell();
        }

        private void btnCopyCover_Click(object sender, EventArgs e)
        {
            // The cover on the front of the flip panel is the one shown.
            PictureBox pb = (PictureBox)flipPanel.Front;
            // The cast needs the front of the flip panel to be a PictureBox; nothing is copied
            // when it holds no image.
            if (pb.Image != null)
            {
                Clipboard.SetImage(pb.Image);
                // The user is told once the image is on the clipboard.
                MessageBox.Show(StringResources.Main_imagebeencopied, Version, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void cmbCriteria_Enter(object sender, EventArgs e)
        {
            // The grey text is only a hint; it goes when the user enters the box.
            if (cmbCriteria.ForeColor == SystemColors.ActiveBorder)
            {
                // Text typed by the user is shown in the normal colour, so it is never cleared by
                // this check.
                cmbCriteria.Text = string.Empty;
                cmbCriteria.ForeColor = SystemColors.WindowText;
            }
        }
    }
}
