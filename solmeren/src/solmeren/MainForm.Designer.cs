using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data.OleDb;
using System.Data.SqlClient;
using AlfaControls;
using solmeren.Main;

namespace solmeren
{
    partial class MainForm
    {
        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.scProperties = new solmeren.Controls.SplitterCustom(this.components);
            this.dgvBook = new System.Windows.Forms.DataGridView();
            this.conmsDataGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiaddColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiresetCurrentColumnToDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmisaveCurrentProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.pBookProperties = new System.Windows.Forms.Panel();
            this.pbp = new solmeren.Main.BookPropertiesPanel();
            this.tsLeft = new System.Windows.Forms.ToolStrip();
            this.btnOpenBook = new System.Windows.Forms.ToolStripButton();
            this.btnBookProperties = new System.Windows.Forms.ToolStripButton();
            this.btnCopyBook = new System.Windows.Forms.ToolStripButton();
            this.btnCopyCover = new System.Windows.Forms.ToolStripButton();
            this.scTreeView = new solmeren.Controls.SplitterCustom(this.components);
            this.scTreeViewPic = new solmeren.Controls.SplitterCustom(this.components);
            this.tvMain = new solmeren.Controls.TreeViewWithPaint();
            this.conmstvMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiManaged = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListTreeView = new System.Windows.Forms.ImageList(this.components);
            this.flipPanel = new solmeren.Main.FlipPanel();
            this.pbBackCover = new System.Windows.Forms.PictureBox();
            this.pArrow = new System.Windows.Forms.Panel();
            this.lblArrow = new System.Windows.Forms.Label();
            this.pbCover = new System.Windows.Forms.PictureBox();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tmsiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnXML = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCompactRepair = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tmsiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmipanelTree = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmipanelFullPath = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmipanelBookProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmipanelFrontBackCover = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsbtnPanelthumbs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmirefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.bookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiselectAllDisplayed = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddMarkedBooks = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiunselectSelectedBooks = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmidisplaySelectedBooks = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAddBookFormFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddRescanBook = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtncopySelectedBook = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSetMarkedBookParameters = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmideleteSelectedBooks = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.addNewBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSelectedBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.managedGenreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.managedPublisherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.managedSeriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.managedAuthorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReports = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnfullRepor = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGenreStat = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmipublisher = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiseries = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmidateAddToDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.tsnipublishedDate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.queryInternetOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiabout = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tsStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslSelectedBooks = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslDisplaybooks = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslblBook = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslAuthors = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslSeries = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslPub = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslGenre = new System.Windows.Forms.ToolStripStatusLabel();
            this.bwLoad = new System.ComponentModel.BackgroundWorker();
            this.imageListDrag = new System.Windows.Forms.ImageList(this.components);
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.cmbViewBook = new System.Windows.Forms.ToolStripComboBox();
            this.cmbCriteria = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsIcon = new System.Windows.Forms.ToolStrip();
            this.tsbtnNew = new System.Windows.Forms.ToolStripButton();
            this.tsbtnOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAddNewBook = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDeleteBook = new System.Windows.Forms.ToolStripButton();
            this.tsbtnFirst = new System.Windows.Forms.ToolStripButton();
            this.tsbtnLeft = new System.Windows.Forms.ToolStripButton();
            this.tsbtnRight = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEnd = new System.Windows.Forms.ToolStripButton();
            this.tsbtnManagedGenre = new System.Windows.Forms.ToolStripButton();
            this.tcbtnManagedPubList = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSeriesList = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAuthors = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tsbThumbView = new System.Windows.Forms.ToolStripButton();
            this.tsbtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsddbSearch = new System.Windows.Forms.ToolStripDropDownButton();
            this.titleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.authorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iSBN10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iSBN13ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PanelFullPath = new AlfaControls.CustomPanel();
            this.pCover = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pbThumbsMax = new System.Windows.Forms.PictureBox();
            this.pbThumbsMin = new System.Windows.Forms.PictureBox();
            this.tbThumb = new System.Windows.Forms.TrackBar();
            this.numColl = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.pbMainlblIcon = new System.Windows.Forms.PictureBox();
            this.lblMainPath = new System.Windows.Forms.Label();
            this.tooltipMain = new System.Windows.Forms.ToolTip(this.components);
            this.NotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.scProperties.Panel1.SuspendLayout();
            this.scProperties.Panel2.SuspendLayout();
            this.scProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBook)).BeginInit();
            this.conmsDataGrid.SuspendLayout();
            this.pBookProperties.SuspendLayout();
            this.tsLeft.SuspendLayout();
            this.scTreeView.Panel1.SuspendLayout();
            this.scTreeView.Panel2.SuspendLayout();
            this.scTreeView.SuspendLayout();
            this.scTreeViewPic.Panel1.SuspendLayout();
            this.scTreeViewPic.Panel2.SuspendLayout();
            this.scTreeViewPic.SuspendLayout();
            this.conmstvMain.SuspendLayout();
            this.flipPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackCover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCover)).BeginInit();
            this.mainMenu.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.tsIcon.SuspendLayout();
            this.PanelFullPath.SuspendLayout();
            this.pCover.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbThumbsMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbThumbsMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbThumb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMainlblIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // scProperties
            // 
            this.scProperties.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.scProperties, "scProperties");
            this.scProperties.Name = "scProperties";
            // 
            // scProperties.Panel1
            // 
            resources.ApplyResources(this.scProperties.Panel1, "scProperties.Panel1");
            this.scProperties.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.scProperties.Panel1.Controls.Add(this.dgvBook);
            this.scProperties.Panel1.SizeChanged += new System.EventHandler(this.scProperties_Panel1_SizeChanged);
            // 
            // scProperties.Panel2
            // 
            this.scProperties.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.scProperties.Panel2.Controls.Add(this.pBookProperties);
            this.scProperties.Panel2.Controls.Add(this.tsLeft);
            this.scProperties.DoubleClick += new System.EventHandler(this.scProperties_DoubleClick);
            // 
            // dgvBook
            // 
            this.dgvBook.AllowUserToAddRows = false;
            this.dgvBook.AllowUserToDeleteRows = false;
            this.dgvBook.AllowUserToOrderColumns = true;
            this.dgvBook.AllowUserToResizeRows = false;
            this.dgvBook.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvBook.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvBook.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvBook.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBook.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBook.ContextMenuStrip = this.conmsDataGrid;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvBook.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgvBook, "dgvBook");
            this.dgvBook.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvBook.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(106)))), ((int)(((byte)(132)))));
            this.dgvBook.Name = "dgvBook";
            this.dgvBook.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvBook.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvBook.RowHeadersVisible = false;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBook.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvBook.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBook.ShowCellErrors = false;
            this.dgvBook.ShowEditingIcon = false;
            this.dgvBook.ShowRowErrors = false;
            this.dgvBook.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvBook_Scroll);
            this.dgvBook.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvBook_CellMouseClick);
            this.dgvBook.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvBook_MouseDown);
            this.dgvBook.Sorted += new System.EventHandler(this.dgvBook_Sorted);
            this.dgvBook.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBook_CellDoubleClick);
            this.dgvBook.ColumnStateChanged += new System.Windows.Forms.DataGridViewColumnStateChangedEventHandler(this.dgvBook_ColumnStateChanged);
            this.dgvBook.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvBook_CellFormatting);
            this.dgvBook.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvBook_DataError);
            // 
            // conmsDataGrid
            // 
            this.conmsDataGrid.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.conmsDataGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiaddColumns,
            this.tsmiColumn,
            this.tsmiresetCurrentColumnToDefault,
            this.tsmisaveCurrentProfile});
            this.conmsDataGrid.Name = "conmsDataGrid";
            resources.ApplyResources(this.conmsDataGrid, "conmsDataGrid");
            // 
            // tsmiaddColumns
            // 
            this.tsmiaddColumns.Image = global::solmeren.Properties.Resources.image_taddremovecolumns;
            this.tsmiaddColumns.Name = "tsmiaddColumns";
            resources.ApplyResources(this.tsmiaddColumns, "tsmiaddColumns");
            this.tsmiaddColumns.Click += new System.EventHandler(this.tsmiaddColumns_Click);
            // 
            // tsmiColumn
            // 
            this.tsmiColumn.Image = global::solmeren.Properties.Resources.column_preferences;
            this.tsmiColumn.Name = "tsmiColumn";
            resources.ApplyResources(this.tsmiColumn, "tsmiColumn");
            this.tsmiColumn.Click += new System.EventHandler(this.tsmiColumn_Click);
            // 
            // tsmiresetCurrentColumnToDefault
            // 
            this.tsmiresetCurrentColumnToDefault.Image = global::solmeren.Properties.Resources.column;
            this.tsmiresetCurrentColumnToDefault.Name = "tsmiresetCurrentColumnToDefault";
            resources.ApplyResources(this.tsmiresetCurrentColumnToDefault, "tsmiresetCurrentColumnToDefault");
            this.tsmiresetCurrentColumnToDefault.Click += new System.EventHandler(this.tsmiresetCurrentColumnToDefault_Click);
            // 
            // tsmisaveCurrentProfile
            // 
            this.tsmisaveCurrentProfile.Image = global::solmeren.Properties.Resources.image_savecolum;
            this.tsmisaveCurrentProfile.Name = "tsmisaveCurrentProfile";
            resources.ApplyResources(this.tsmisaveCurrentProfile, "tsmisaveCurrentProfile");
            this.tsmisaveCurrentProfile.Click += new System.EventHandler(this.tsmisaveCurrentProfile_Click);
            // 
            // pBookProperties
            // 
            resources.ApplyResources(this.pBookProperties, "pBookProperties");
            this.pBookProperties.BackColor = System.Drawing.Color.Transparent;
            this.pBookProperties.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pBookProperties.Controls.Add(this.pbp);
            this.pBookProperties.Name = "pBookProperties";
            // 
            // pbp
            // 
            resources.ApplyResources(this.pbp, "pbp");
            this.pbp.Name = "pbp";
            // 
            // tsLeft
            // 
            resources.ApplyResources(this.tsLeft, "tsLeft");
            this.tsLeft.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsLeft.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsLeft.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOpenBook,
            this.btnBookProperties,
            this.btnCopyBook,
            this.btnCopyCover});
            this.tsLeft.Name = "tsLeft";
            // 
            // btnOpenBook
            // 
            this.btnOpenBook.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpenBook.Image = global::solmeren.Properties.Resources.book_open2;
            resources.ApplyResources(this.btnOpenBook, "btnOpenBook");
            this.btnOpenBook.Name = "btnOpenBook";
            this.btnOpenBook.Click += new System.EventHandler(this.btnOpenBook_Click);
            // 
            // btnBookProperties
            // 
            resources.ApplyResources(this.btnBookProperties, "btnBookProperties");
            this.btnBookProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnBookProperties.Image = global::solmeren.Properties.Resources.book_blue_preferences;
            this.btnBookProperties.Name = "btnBookProperties";
            this.btnBookProperties.Click += new System.EventHandler(this.btnBookProperties_Click);
            // 
            // btnCopyBook
            // 
            resources.ApplyResources(this.btnCopyBook, "btnCopyBook");
            this.btnCopyBook.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCopyBook.Image = global::solmeren.Properties.Resources.book_blue_next;
            this.btnCopyBook.Name = "btnCopyBook";
            this.btnCopyBook.Click += new System.EventHandler(this.btnCopyBook_Click);
            // 
            // btnCopyCover
            // 
            resources.ApplyResources(this.btnCopyCover, "btnCopyCover");
            this.btnCopyCover.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCopyCover.Image = global::solmeren.Properties.Resources.image_move1;
            this.btnCopyCover.Name = "btnCopyCover";
            this.btnCopyCover.Click += new System.EventHandler(this.btnCopyCover_Click);
            // 
            // scTreeView
            // 
            this.scTreeView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.scTreeView, "scTreeView");
            this.scTreeView.Name = "scTreeView";
            // 
            // scTreeView.Panel1
            // 
            this.scTreeView.Panel1.Controls.Add(this.scTreeViewPic);
            // 
            // scTreeView.Panel2
            // 
            this.scTreeView.Panel2.Controls.Add(this.scProperties);
            this.scTreeView.DoubleClick += new System.EventHandler(this.scTreeView_DoubleClick);
            // 
            // scTreeViewPic
            // 
            this.scTreeViewPic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.scTreeViewPic, "scTreeViewPic");
            this.scTreeViewPic.Name = "scTreeViewPic";
            // 
            // scTreeViewPic.Panel1
            // 
            this.scTreeViewPic.Panel1.Controls.Add(this.tvMain);
            // 
            // scTreeViewPic.Panel2
            // 
            this.scTreeViewPic.Panel2.Controls.Add(this.flipPanel);
            this.scTreeViewPic.DoubleClick += new System.EventHandler(this.scTreeViewPic_DoubleClick);
            // 
            // tvMain
            // 
            this.tvMain.BackColor = System.Drawing.SystemColors.Control;
            this.tvMain.ContextMenuStrip = this.conmstvMain;
            this.tvMain.DataBindings.Add(new System.Windows.Forms.Binding("ShowLines", global::solmeren.Properties.Settings.Default, "btvMainShowLine", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tvMain.DataBindings.Add(new System.Windows.Forms.Binding("ShowNodeToolTips", global::solmeren.Properties.Settings.Default, "btvMainShowToolTip", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tvMain.DataBindings.Add(new System.Windows.Forms.Binding("ShowPlusMinus", global::solmeren.Properties.Settings.Default, "btvMainShowPlusMinus", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tvMain.DataBindings.Add(new System.Windows.Forms.Binding("ShowRootLines", global::solmeren.Properties.Settings.Default, "btvMainShowRootLine", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.tvMain, "tvMain");
            this.tvMain.ImageList = this.imageListTreeView;
            this.tvMain.LineColor = System.Drawing.Color.Blue;
            this.tvMain.Name = "tvMain";
            this.tvMain.ShowLines = global::solmeren.Properties.Settings.Default.btvMainShowLine;
            this.tvMain.ShowNodeToolTips = global::solmeren.Properties.Settings.Default.btvMainShowToolTip;
            this.tvMain.ShowPlusMinus = global::solmeren.Properties.Settings.Default.btvMainShowPlusMinus;
            this.tvMain.ShowRootLines = global::solmeren.Properties.Settings.Default.btvMainShowRootLine;
            this.tvMain.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvMain_BeforeExpand);
            this.tvMain.DoubleClick += new System.EventHandler(this.tvMain_DoubleClick);
            this.tvMain.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvMain_BeforeCollapse);
            this.tvMain.Enter += new System.EventHandler(this.tvMain_Enter);
            this.tvMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMain_AfterSelect);
            this.tvMain.Leave += new System.EventHandler(this.tvMain_Leave);
            this.tvMain.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvMain_BeforeSelect);
            // 
            // conmstvMain
            // 
            this.conmstvMain.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.conmstvMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEdit,
            this.tsmiManaged});
            this.conmstvMain.Name = "conmstvMain";
            resources.ApplyResources(this.conmstvMain, "conmstvMain");
            // 
            // tsmiEdit
            // 
            resources.ApplyResources(this.tsmiEdit, "tsmiEdit");
            this.tsmiEdit.Name = "tsmiEdit";
            this.tsmiEdit.Click += new System.EventHandler(this.tsmiEdit_Click);
            // 
            // tsmiManaged
            // 
            resources.ApplyResources(this.tsmiManaged, "tsmiManaged");
            this.tsmiManaged.Name = "tsmiManaged";
            this.tsmiManaged.Click += new System.EventHandler(this.tsmiManaged_Click);
            // 
            // imageListTreeView
            // 
            this.imageListTreeView.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageListTreeView, "imageListTreeView");
            this.imageListTreeView.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // flipPanel
            // 
            this.flipPanel.Back = this.pbBackCover;
            this.flipPanel.Controls.Add(this.pbBackCover);
            this.flipPanel.Controls.Add(this.pArrow);
            this.flipPanel.Controls.Add(this.lblArrow);
            this.flipPanel.Controls.Add(this.pbCover);
            resources.ApplyResources(this.flipPanel, "flipPanel");
            this.flipPanel.DoShading = true;
            this.flipPanel.Front = this.pbCover;
            this.flipPanel.Name = "flipPanel";
            this.flipPanel.TimerInterval = 1;
            // 
            // pbBackCover
            // 
            resources.ApplyResources(this.pbBackCover, "pbBackCover");
            this.pbBackCover.BackColor = System.Drawing.Color.White;
            this.pbBackCover.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbBackCover.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBackCover.Name = "pbBackCover";
            this.pbBackCover.TabStop = false;
            this.pbBackCover.Click += new System.EventHandler(this.pbBackCover_Click);
            // 
            // pArrow
            // 
            resources.ApplyResources(this.pArrow, "pArrow");
            this.pArrow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(106)))), ((int)(((byte)(132)))));
            this.pArrow.BackgroundImage = global::solmeren.Properties.Resources.redo;
            this.pArrow.Name = "pArrow";
            this.tooltipMain.SetToolTip(this.pArrow, resources.GetString("pArrow.ToolTip"));
            this.pArrow.Click += new System.EventHandler(this.pArrow_Click);
            // 
            // lblArrow
            // 
            this.lblArrow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(106)))), ((int)(((byte)(132)))));
            resources.ApplyResources(this.lblArrow, "lblArrow");
            this.lblArrow.ForeColor = System.Drawing.Color.White;
            this.lblArrow.Name = "lblArrow";
            // 
            // pbCover
            // 
            resources.ApplyResources(this.pbCover, "pbCover");
            this.pbCover.BackColor = System.Drawing.Color.White;
            this.pbCover.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbCover.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbCover.Name = "pbCover";
            this.pbCover.TabStop = false;
            this.pbCover.Click += new System.EventHandler(this.pbCover_Click);
            // 
            // mainMenu
            // 
            this.mainMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.viewToolStripMenuItem,
            this.bookToolStripMenuItem,
            this.toolStripMenuItem1,
            this.tsmiReports,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.mainMenu, "mainMenu");
            this.mainMenu.Name = "mainMenu";
            // 
            // tsmiFile
            // 
            this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNew,
            this.tmsiOpen,
            this.toolStripSeparator1,
            this.tsbtnExport,
            this.tsmiBackup,
            this.tsmiCompactRepair,
            this.toolStripSeparator11,
            this.tmsiExit});
            this.tsmiFile.Name = "tsmiFile";
            resources.ApplyResources(this.tsmiFile, "tsmiFile");
            // 
            // tsmiNew
            // 
            this.tsmiNew.Image = global::solmeren.Properties.Resources.data_new;
            this.tsmiNew.Name = "tsmiNew";
            resources.ApplyResources(this.tsmiNew, "tsmiNew");
            this.tsmiNew.Click += new System.EventHandler(this.tsmiNew_Click);
            // 
            // tmsiOpen
            // 
            this.tmsiOpen.Image = global::solmeren.Properties.Resources.data_open;
            this.tmsiOpen.Name = "tmsiOpen";
            resources.ApplyResources(this.tmsiOpen, "tmsiOpen");
            this.tmsiOpen.Click += new System.EventHandler(this.tmsiOpen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtnExport
            // 
            this.tsbtnExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnXML});
            this.tsbtnExport.Image = global::solmeren.Properties.Resources.data_out;
            this.tsbtnExport.Name = "tsbtnExport";
            resources.ApplyResources(this.tsbtnExport, "tsbtnExport");
            // 
            // tsbtnXML
            // 
            this.tsbtnXML.Image = global::solmeren.Properties.Resources.text_code_colored;
            this.tsbtnXML.Name = "tsbtnXML";
            resources.ApplyResources(this.tsbtnXML, "tsbtnXML");
            this.tsbtnXML.Click += new System.EventHandler(this.tsbtnXML_Click);
            // 
            // tsmiBackup
            // 
            this.tsmiBackup.Image = global::solmeren.Properties.Resources.data_copy;
            this.tsmiBackup.Name = "tsmiBackup";
            resources.ApplyResources(this.tsmiBackup, "tsmiBackup");
            this.tsmiBackup.Click += new System.EventHandler(this.tsmiBackup_Click);
            // 
            // tsmiCompactRepair
            // 
            this.tsmiCompactRepair.Image = global::solmeren.Properties.Resources.data_time;
            this.tsmiCompactRepair.Name = "tsmiCompactRepair";
            resources.ApplyResources(this.tsmiCompactRepair, "tsmiCompactRepair");
            this.tsmiCompactRepair.Click += new System.EventHandler(this.tsmiCompactRepair_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // tmsiExit
            // 
            this.tmsiExit.Image = global::solmeren.Properties.Resources.exit;
            this.tmsiExit.Name = "tmsiExit";
            resources.ApplyResources(this.tmsiExit, "tmsiExit");
            this.tmsiExit.Click += new System.EventHandler(this.tmsiExit_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmipanelTree,
            this.tsmipanelFullPath,
            this.tsmipanelBookProperties,
            this.tsmipanelFrontBackCover,
            this.tlsbtnPanelthumbs,
            this.toolStripSeparator6,
            this.tsmirefresh});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
            // 
            // tsmipanelTree
            // 
            this.tsmipanelTree.CheckOnClick = true;
            this.tsmipanelTree.Name = "tsmipanelTree";
            resources.ApplyResources(this.tsmipanelTree, "tsmipanelTree");
            this.tsmipanelTree.CheckStateChanged += new System.EventHandler(this.tsmipanelTree_CheckStateChanged);
            // 
            // tsmipanelFullPath
            // 
            this.tsmipanelFullPath.Checked = true;
            this.tsmipanelFullPath.CheckOnClick = true;
            this.tsmipanelFullPath.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmipanelFullPath.Name = "tsmipanelFullPath";
            resources.ApplyResources(this.tsmipanelFullPath, "tsmipanelFullPath");
            this.tsmipanelFullPath.Visible = global::solmeren.Properties.Settings.Default.bPanelFullPAth;
            this.tsmipanelFullPath.CheckStateChanged += new System.EventHandler(this.tsmipanelFullPath_CheckStateChanged);
            // 
            // tsmipanelBookProperties
            // 
            this.tsmipanelBookProperties.CheckOnClick = true;
            this.tsmipanelBookProperties.Name = "tsmipanelBookProperties";
            resources.ApplyResources(this.tsmipanelBookProperties, "tsmipanelBookProperties");
            this.tsmipanelBookProperties.CheckStateChanged += new System.EventHandler(this.tsmipanelBookProperties_CheckStateChanged);
            // 
            // tsmipanelFrontBackCover
            // 
            this.tsmipanelFrontBackCover.CheckOnClick = true;
            this.tsmipanelFrontBackCover.Name = "tsmipanelFrontBackCover";
            resources.ApplyResources(this.tsmipanelFrontBackCover, "tsmipanelFrontBackCover");
            this.tsmipanelFrontBackCover.CheckStateChanged += new System.EventHandler(this.tsmipanelFrontBackCover_CheckStateChanged);
            // 
            // tlsbtnPanelthumbs
            // 
            this.tlsbtnPanelthumbs.Checked = true;
            this.tlsbtnPanelthumbs.CheckOnClick = true;
            this.tlsbtnPanelthumbs.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.tlsbtnPanelthumbs, "tlsbtnPanelthumbs");
            this.tlsbtnPanelthumbs.Name = "tlsbtnPanelthumbs";
            this.tlsbtnPanelthumbs.CheckStateChanged += new System.EventHandler(this.tlsbtnPanelthumbs_CheckStateChanged);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // tsmirefresh
            // 
            this.tsmirefresh.Image = global::solmeren.Properties.Resources.refresh;
            this.tsmirefresh.Name = "tsmirefresh";
            resources.ApplyResources(this.tsmirefresh, "tsmirefresh");
            this.tsmirefresh.Click += new System.EventHandler(this.tsmirefresh_Click);
            // 
            // bookToolStripMenuItem
            // 
            this.bookToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiselectAllDisplayed,
            this.tsmiAddMarkedBooks,
            this.tsmiunselectSelectedBooks,
            this.tsmidisplaySelectedBooks,
            this.toolStripSeparator12,
            this.tsmiAddBookFormFolder,
            this.tsmiAddRescanBook,
            this.tsbtncopySelectedBook,
            this.tsmiSetMarkedBookParameters,
            this.tsmideleteSelectedBooks,
            this.toolStripSeparator13,
            this.addNewBookToolStripMenuItem,
            this.deleteSelectedBookToolStripMenuItem});
            this.bookToolStripMenuItem.Name = "bookToolStripMenuItem";
            resources.ApplyResources(this.bookToolStripMenuItem, "bookToolStripMenuItem");
            // 
            // tsmiselectAllDisplayed
            // 
            this.tsmiselectAllDisplayed.Image = global::solmeren.Properties.Resources.book_marked_displayed;
            this.tsmiselectAllDisplayed.Name = "tsmiselectAllDisplayed";
            resources.ApplyResources(this.tsmiselectAllDisplayed, "tsmiselectAllDisplayed");
            this.tsmiselectAllDisplayed.Click += new System.EventHandler(this.tsmiselectAllDisplayed_Click);
            // 
            // tsmiAddMarkedBooks
            // 
            this.tsmiAddMarkedBooks.Image = global::solmeren.Properties.Resources.book_add_marked;
            this.tsmiAddMarkedBooks.Name = "tsmiAddMarkedBooks";
            resources.ApplyResources(this.tsmiAddMarkedBooks, "tsmiAddMarkedBooks");
            this.tsmiAddMarkedBooks.Click += new System.EventHandler(this.tsmiAddMarkedBooks_Click);
            // 
            // tsmiunselectSelectedBooks
            // 
            this.tsmiunselectSelectedBooks.Image = global::solmeren.Properties.Resources.book_del_marked;
            this.tsmiunselectSelectedBooks.Name = "tsmiunselectSelectedBooks";
            resources.ApplyResources(this.tsmiunselectSelectedBooks, "tsmiunselectSelectedBooks");
            this.tsmiunselectSelectedBooks.Click += new System.EventHandler(this.tsmiunselectSelectedBooks_Click);
            // 
            // tsmidisplaySelectedBooks
            // 
            this.tsmidisplaySelectedBooks.Image = global::solmeren.Properties.Resources.book_display_marked;
            this.tsmidisplaySelectedBooks.Name = "tsmidisplaySelectedBooks";
            resources.ApplyResources(this.tsmidisplaySelectedBooks, "tsmidisplaySelectedBooks");
            this.tsmidisplaySelectedBooks.Click += new System.EventHandler(this.tsmidisplaySelectedBooks_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // tsmiAddBookFormFolder
            // 
            this.tsmiAddBookFormFolder.Image = global::solmeren.Properties.Resources.image_folderbook;
            this.tsmiAddBookFormFolder.Name = "tsmiAddBookFormFolder";
            resources.ApplyResources(this.tsmiAddBookFormFolder, "tsmiAddBookFormFolder");
            this.tsmiAddBookFormFolder.Click += new System.EventHandler(this.tsmiAddBookFormFolder_Click);
            // 
            // tsmiAddRescanBook
            // 
            this.tsmiAddRescanBook.Image = global::solmeren.Properties.Resources.book_add_cd;
            this.tsmiAddRescanBook.Name = "tsmiAddRescanBook";
            resources.ApplyResources(this.tsmiAddRescanBook, "tsmiAddRescanBook");
            this.tsmiAddRescanBook.Click += new System.EventHandler(this.tsmiAddRescanBook_Click);
            // 
            // tsbtncopySelectedBook
            // 
            this.tsbtncopySelectedBook.Image = global::solmeren.Properties.Resources.book_blue_copy_marked;
            this.tsbtncopySelectedBook.Name = "tsbtncopySelectedBook";
            resources.ApplyResources(this.tsbtncopySelectedBook, "tsbtncopySelectedBook");
            this.tsbtncopySelectedBook.Click += new System.EventHandler(this.tsbtncopySelectedBook_Click);
            // 
            // tsmiSetMarkedBookParameters
            // 
            this.tsmiSetMarkedBookParameters.Image = global::solmeren.Properties.Resources.book_blue_prop;
            this.tsmiSetMarkedBookParameters.Name = "tsmiSetMarkedBookParameters";
            resources.ApplyResources(this.tsmiSetMarkedBookParameters, "tsmiSetMarkedBookParameters");
            this.tsmiSetMarkedBookParameters.Click += new System.EventHandler(this.tsmiSetMarkedBookParameters_Click);
            // 
            // tsmideleteSelectedBooks
            // 
            this.tsmideleteSelectedBooks.Image = global::solmeren.Properties.Resources.book_del_markedbooks;
            this.tsmideleteSelectedBooks.Name = "tsmideleteSelectedBooks";
            resources.ApplyResources(this.tsmideleteSelectedBooks, "tsmideleteSelectedBooks");
            this.tsmideleteSelectedBooks.Click += new System.EventHandler(this.tsmideleteSelectedBooks_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // addNewBookToolStripMenuItem
            // 
            this.addNewBookToolStripMenuItem.Image = global::solmeren.Properties.Resources.book_blue_add;
            this.addNewBookToolStripMenuItem.Name = "addNewBookToolStripMenuItem";
            resources.ApplyResources(this.addNewBookToolStripMenuItem, "addNewBookToolStripMenuItem");
            this.addNewBookToolStripMenuItem.Click += new System.EventHandler(this.tsbtnAddNewBook_Click);
            // 
            // deleteSelectedBookToolStripMenuItem
            // 
            this.deleteSelectedBookToolStripMenuItem.Image = global::solmeren.Properties.Resources.book_blue_delete;
            this.deleteSelectedBookToolStripMenuItem.Name = "deleteSelectedBookToolStripMenuItem";
            resources.ApplyResources(this.deleteSelectedBookToolStripMenuItem, "deleteSelectedBookToolStripMenuItem");
            this.deleteSelectedBookToolStripMenuItem.Click += new System.EventHandler(this.tsbtnDeleteBook_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.managedGenreToolStripMenuItem,
            this.managedPublisherToolStripMenuItem,
            this.managedSeriesToolStripMenuItem,
            this.managedAuthorsToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // managedGenreToolStripMenuItem
            // 
            resources.ApplyResources(this.managedGenreToolStripMenuItem, "managedGenreToolStripMenuItem");
            this.managedGenreToolStripMenuItem.Image = global::solmeren.Properties.Resources.box_closed;
            this.managedGenreToolStripMenuItem.Name = "managedGenreToolStripMenuItem";
            this.managedGenreToolStripMenuItem.Click += new System.EventHandler(this.tsbtnManagedGenre_Click);
            // 
            // managedPublisherToolStripMenuItem
            // 
            this.managedPublisherToolStripMenuItem.Image = global::solmeren.Properties.Resources.houses;
            this.managedPublisherToolStripMenuItem.Name = "managedPublisherToolStripMenuItem";
            resources.ApplyResources(this.managedPublisherToolStripMenuItem, "managedPublisherToolStripMenuItem");
            this.managedPublisherToolStripMenuItem.Click += new System.EventHandler(this.tcbtnManagedPubList_Click);
            // 
            // managedSeriesToolStripMenuItem
            // 
            this.managedSeriesToolStripMenuItem.Image = global::solmeren.Properties.Resources.books;
            this.managedSeriesToolStripMenuItem.Name = "managedSeriesToolStripMenuItem";
            resources.ApplyResources(this.managedSeriesToolStripMenuItem, "managedSeriesToolStripMenuItem");
            this.managedSeriesToolStripMenuItem.Click += new System.EventHandler(this.tsbtnSeriesList_Click);
            // 
            // managedAuthorsToolStripMenuItem
            // 
            this.managedAuthorsToolStripMenuItem.Image = global::solmeren.Properties.Resources.users2;
            this.managedAuthorsToolStripMenuItem.Name = "managedAuthorsToolStripMenuItem";
            resources.ApplyResources(this.managedAuthorsToolStripMenuItem, "managedAuthorsToolStripMenuItem");
            this.managedAuthorsToolStripMenuItem.Click += new System.EventHandler(this.tsbtnAuthors_Click);
            // 
            // tsmiReports
            // 
            this.tsmiReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnfullRepor,
            this.statisticToolStripMenuItem});
            this.tsmiReports.Name = "tsmiReports";
            resources.ApplyResources(this.tsmiReports, "tsmiReports");
            // 
            // tsbtnfullRepor
            // 
            this.tsbtnfullRepor.Image = global::solmeren.Properties.Resources.chart;
            this.tsbtnfullRepor.Name = "tsbtnfullRepor";
            resources.ApplyResources(this.tsbtnfullRepor, "tsbtnfullRepor");
            this.tsbtnfullRepor.Click += new System.EventHandler(this.tsbtnfullRepor_Click);
            // 
            // statisticToolStripMenuItem
            // 
            this.statisticToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiGenreStat,
            this.tsmipublisher,
            this.tsmiseries,
            this.tsmidateAddToDatabase,
            this.tsnipublishedDate});
            this.statisticToolStripMenuItem.Image = global::solmeren.Properties.Resources.column_chart;
            this.statisticToolStripMenuItem.Name = "statisticToolStripMenuItem";
            resources.ApplyResources(this.statisticToolStripMenuItem, "statisticToolStripMenuItem");
            // 
            // tsmiGenreStat
            // 
            this.tsmiGenreStat.Image = global::solmeren.Properties.Resources.column_chart_genre;
            this.tsmiGenreStat.Name = "tsmiGenreStat";
            resources.ApplyResources(this.tsmiGenreStat, "tsmiGenreStat");
            this.tsmiGenreStat.Click += new System.EventHandler(this.tsmiGenreStat_Click);
            // 
            // tsmipublisher
            // 
            this.tsmipublisher.Image = global::solmeren.Properties.Resources.column_chart_pub;
            this.tsmipublisher.Name = "tsmipublisher";
            resources.ApplyResources(this.tsmipublisher, "tsmipublisher");
            this.tsmipublisher.Click += new System.EventHandler(this.tsmipublisher_Click);
            // 
            // tsmiseries
            // 
            this.tsmiseries.Image = global::solmeren.Properties.Resources.column_chart_series;
            this.tsmiseries.Name = "tsmiseries";
            resources.ApplyResources(this.tsmiseries, "tsmiseries");
            this.tsmiseries.Click += new System.EventHandler(this.tsmiseries_Click);
            // 
            // tsmidateAddToDatabase
            // 
            this.tsmidateAddToDatabase.Image = global::solmeren.Properties.Resources.column_chart_dateadd;
            this.tsmidateAddToDatabase.Name = "tsmidateAddToDatabase";
            resources.ApplyResources(this.tsmidateAddToDatabase, "tsmidateAddToDatabase");
            this.tsmidateAddToDatabase.Click += new System.EventHandler(this.tsmidateAddToDatabase_Click);
            // 
            // tsnipublishedDate
            // 
            this.tsnipublishedDate.Image = global::solmeren.Properties.Resources.column_chart_pubdate;
            this.tsnipublishedDate.Name = "tsnipublishedDate";
            resources.ApplyResources(this.tsnipublishedDate, "tsnipublishedDate");
            this.tsnipublishedDate.Click += new System.EventHandler(this.tsnipublishedDate_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.queryInternetOptionsToolStripMenuItem,
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
            // 
            // queryInternetOptionsToolStripMenuItem
            // 
            this.queryInternetOptionsToolStripMenuItem.Image = global::solmeren.Properties.Resources.earth_prop;
            this.queryInternetOptionsToolStripMenuItem.Name = "queryInternetOptionsToolStripMenuItem";
            resources.ApplyResources(this.queryInternetOptionsToolStripMenuItem, "queryInternetOptionsToolStripMenuItem");
            this.queryInternetOptionsToolStripMenuItem.Click += new System.EventHandler(this.queryInternetOptionsToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Image = global::solmeren.Properties.Resources.gear;
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiabout});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // tsmiabout
            // 
            this.tsmiabout.Image = global::solmeren.Properties.Resources.about;
            this.tsmiabout.Name = "tsmiabout";
            resources.ApplyResources(this.tsmiabout, "tsmiabout");
            this.tsmiabout.Click += new System.EventHandler(this.tsmiabout_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsStatus,
            this.tsslSelectedBooks,
            this.tsslDisplaybooks,
            this.tslblBook,
            this.tsslAuthors,
            this.tsslSeries,
            this.tsslPub,
            this.tsslGenre});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // tsStatus
            // 
            this.tsStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsStatus.Name = "tsStatus";
            resources.ApplyResources(this.tsStatus, "tsStatus");
            this.tsStatus.Spring = true;
            // 
            // tsslSelectedBooks
            // 
            this.tsslSelectedBooks.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsslSelectedBooks.Image = global::solmeren.Properties.Resources.book_blue_preferences1;
            this.tsslSelectedBooks.Name = "tsslSelectedBooks";
            resources.ApplyResources(this.tsslSelectedBooks, "tsslSelectedBooks");
            // 
            // tsslDisplaybooks
            // 
            this.tsslDisplaybooks.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            resources.ApplyResources(this.tsslDisplaybooks, "tsslDisplaybooks");
            this.tsslDisplaybooks.Name = "tsslDisplaybooks";
            // 
            // tslblBook
            // 
            this.tslblBook.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            resources.ApplyResources(this.tslblBook, "tslblBook");
            this.tslblBook.Image = global::solmeren.Properties.Resources.book_green;
            this.tslblBook.Name = "tslblBook";
            // 
            // tsslAuthors
            // 
            this.tsslAuthors.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsslAuthors.Image = global::solmeren.Properties.Resources.users2;
            this.tsslAuthors.Name = "tsslAuthors";
            resources.ApplyResources(this.tsslAuthors, "tsslAuthors");
            // 
            // tsslSeries
            // 
            this.tsslSeries.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.tsslSeries.Image = global::solmeren.Properties.Resources.books;
            this.tsslSeries.Name = "tsslSeries";
            resources.ApplyResources(this.tsslSeries, "tsslSeries");
            // 
            // tsslPub
            // 
            this.tsslPub.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.tsslPub.Image = global::solmeren.Properties.Resources.houses;
            this.tsslPub.Name = "tsslPub";
            resources.ApplyResources(this.tsslPub, "tsslPub");
            // 
            // tsslGenre
            // 
            this.tsslGenre.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.tsslGenre.Image = global::solmeren.Properties.Resources.box_closed;
            this.tsslGenre.Name = "tsslGenre";
            resources.ApplyResources(this.tsslGenre, "tsslGenre");
            // 
            // bwLoad
            // 
            this.bwLoad.WorkerReportsProgress = true;
            this.bwLoad.WorkerSupportsCancellation = true;
            this.bwLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLoad_DoWork);
            this.bwLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLoad_RunWorkerCompleted);
            // 
            // imageListDrag
            // 
            this.imageListDrag.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageListDrag, "imageListDrag");
            this.imageListDrag.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            // 
            // cmbViewBook
            // 
            this.cmbViewBook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbViewBook.Name = "cmbViewBook";
            resources.ApplyResources(this.cmbViewBook, "cmbViewBook");
            this.cmbViewBook.SelectedIndexChanged += new System.EventHandler(this.cmbViewBook_SelectedIndexChanged);
            // 
            // cmbCriteria
            // 
            this.cmbCriteria.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cmbCriteria.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.cmbCriteria.Name = "cmbCriteria";
            resources.ApplyResources(this.cmbCriteria, "cmbCriteria");
            this.cmbCriteria.SelectedIndexChanged += new System.EventHandler(this.authorToolStripMenuItem_Click);
            this.cmbCriteria.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbCriteria_KeyUp);
            this.cmbCriteria.Enter += new System.EventHandler(this.cmbCriteria_Enter);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // tsIcon
            // 
            this.tsIcon.AllowMerge = false;
            resources.ApplyResources(this.tsIcon, "tsIcon");
            this.tsIcon.BackColor = System.Drawing.SystemColors.Control;
            this.tsIcon.CanOverflow = false;
            this.tsIcon.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.tsIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNew,
            this.tsbtnOpen,
            this.toolStripSeparator4,
            this.tsbtnAddNewBook,
            this.tsbtnDeleteBook,
            this.toolStripSeparator2,
            this.tsbtnFirst,
            this.tsbtnLeft,
            this.tsbtnRight,
            this.tsbtnEnd,
            this.toolStripSeparator7,
            this.tsbtnManagedGenre,
            this.tcbtnManagedPubList,
            this.tsbtnSeriesList,
            this.tsbtnAuthors,
            this.toolStripSeparator5,
            this.toolStripLabel2,
            this.cmbViewBook,
            this.cmbCriteria,
            this.toolStripLabel3,
            this.tsbThumbView,
            this.tsbtnRefresh,
            this.toolStripSeparator8,
            this.tsddbSearch,
            this.toolStripLabel1,
            this.toolStripSeparator9});
            this.tsIcon.Name = "tsIcon";
            this.tsIcon.Stretch = true;
            // 
            // tsbtnNew
            // 
            resources.ApplyResources(this.tsbtnNew, "tsbtnNew");
            this.tsbtnNew.BackColor = System.Drawing.Color.Transparent;
            this.tsbtnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnNew.Image = global::solmeren.Properties.Resources.data_new;
            this.tsbtnNew.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnNew.Name = "tsbtnNew";
            this.tsbtnNew.Click += new System.EventHandler(this.tsmiNew_Click);
            // 
            // tsbtnOpen
            // 
            resources.ApplyResources(this.tsbtnOpen, "tsbtnOpen");
            this.tsbtnOpen.BackColor = System.Drawing.Color.Transparent;
            this.tsbtnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnOpen.Image = global::solmeren.Properties.Resources.data_open;
            this.tsbtnOpen.Margin = new System.Windows.Forms.Padding(0);
            this.tsbtnOpen.Name = "tsbtnOpen";
            this.tsbtnOpen.Click += new System.EventHandler(this.tmsiOpen_Click);
            // 
            // tsbtnAddNewBook
            // 
            resources.ApplyResources(this.tsbtnAddNewBook, "tsbtnAddNewBook");
            this.tsbtnAddNewBook.BackColor = System.Drawing.Color.Transparent;
            this.tsbtnAddNewBook.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnAddNewBook.Name = "tsbtnAddNewBook";
            this.tsbtnAddNewBook.Click += new System.EventHandler(this.tsbtnAddNewBook_Click);
            // 
            // tsbtnDeleteBook
            // 
            resources.ApplyResources(this.tsbtnDeleteBook, "tsbtnDeleteBook");
            this.tsbtnDeleteBook.BackColor = System.Drawing.Color.Transparent;
            this.tsbtnDeleteBook.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnDeleteBook.Image = global::solmeren.Properties.Resources.book_blue_delete;
            this.tsbtnDeleteBook.Name = "tsbtnDeleteBook";
            this.tsbtnDeleteBook.Click += new System.EventHandler(this.tsbtnDeleteBook_Click);
            // 
            // tsbtnFirst
            // 
            resources.ApplyResources(this.tsbtnFirst, "tsbtnFirst");
            this.tsbtnFirst.BackColor = System.Drawing.Color.Transparent;
            this.tsbtnFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnFirst.Name = "tsbtnFirst";
            this.tsbtnFirst.Click += new System.EventHandler(this.tsbtnFirst_Click);
            // 
            // tsbtnLeft
            // 
            resources.ApplyResources(this.tsbtnLeft, "tsbtnLeft");
            this.tsbtnLeft.BackColor = System.Drawing.Color.Transparent;
            this.tsbtnLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnLeft.Name = "tsbtnLeft";
            this.tsbtnLeft.Click += new System.EventHandler(this.tsbtnLeft_Click);
            // 
            // tsbtnRight
            // 
            resources.ApplyResources(this.tsbtnRight, "tsbtnRight");
            this.tsbtnRight.BackColor = System.Drawing.Color.Transparent;
            this.tsbtnRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnRight.Name = "tsbtnRight";
            this.tsbtnRight.Click += new System.EventHandler(this.tsbtnRight_Click);
            // 
            // tsbtnEnd
            // 
            resources.ApplyResources(this.tsbtnEnd, "tsbtnEnd");
            this.tsbtnEnd.BackColor = System.Drawing.Color.Transparent;
            this.tsbtnEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEnd.Name = "tsbtnEnd";
            this.tsbtnEnd.Click += new System.EventHandler(this.tsbtnEnd_Click);
            // 
            // tsbtnManagedGenre
            // 
            resources.ApplyResources(this.tsbtnManagedGenre, "tsbtnManagedGenre");
            this.tsbtnManagedGenre.BackColor = System.Drawing.Color.Transparent;
            this.tsbtnManagedGenre.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnManagedGenre.ForeColor = System.Drawing.Color.Transparent;
            this.tsbtnManagedGenre.Image = global::solmeren.Properties.Resources.box_closed;
            this.tsbtnManagedGenre.Name = "tsbtnManagedGenre";
            this.tsbtnManagedGenre.Click += new System.EventHandler(this.tsbtnManagedGenre_Click);
            // 
            // tcbtnManagedPubList
            // 
            resources.ApplyResources(this.tcbtnManagedPubList, "tcbtnManagedPubList");
            this.tcbtnManagedPubList.BackColor = System.Drawing.Color.Transparent;
            this.tcbtnManagedPubList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tcbtnManagedPubList.Image = global::solmeren.Properties.Resources.houses;
            this.tcbtnManagedPubList.Name = "tcbtnManagedPubList";
            this.tcbtnManagedPubList.Click += new System.EventHandler(this.tcbtnManagedPubList_Click);
            // 
            // tsbtnSeriesList
            // 
            resources.ApplyResources(this.tsbtnSeriesList, "tsbtnSeriesList");
            this.tsbtnSeriesList.BackColor = System.Drawing.Color.Transparent;
            this.tsbtnSeriesList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSeriesList.Image = global::solmeren.Properties.Resources.books;
            this.tsbtnSeriesList.Name = "tsbtnSeriesList";
            this.tsbtnSeriesList.Click += new System.EventHandler(this.tsbtnSeriesList_Click);
            // 
            // tsbtnAuthors
            // 
            resources.ApplyResources(this.tsbtnAuthors, "tsbtnAuthors");
            this.tsbtnAuthors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnAuthors.Image = global::solmeren.Properties.Resources.users2;
            this.tsbtnAuthors.Name = "tsbtnAuthors";
            this.tsbtnAuthors.Click += new System.EventHandler(this.tsbtnAuthors_Click);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            resources.ApplyResources(this.toolStripLabel3, "toolStripLabel3");
            // 
            // tsbThumbView
            // 
            resources.ApplyResources(this.tsbThumbView, "tsbThumbView");
            this.tsbThumbView.CheckOnClick = true;
            this.tsbThumbView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbThumbView.Image = global::solmeren.Properties.Resources.image_thumbsview;
            this.tsbThumbView.Name = "tsbThumbView";
            this.tsbThumbView.CheckStateChanged += new System.EventHandler(this.tsbThumbView_Click);
            // 
            // tsbtnRefresh
            // 
            resources.ApplyResources(this.tsbtnRefresh, "tsbtnRefresh");
            this.tsbtnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnRefresh.Image = global::solmeren.Properties.Resources.refresh;
            this.tsbtnRefresh.Name = "tsbtnRefresh";
            this.tsbtnRefresh.Click += new System.EventHandler(this.tsmirefresh_Click);
            // 
            // tsddbSearch
            // 
            this.tsddbSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tsddbSearch, "tsddbSearch");
            this.tsddbSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsddbSearch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.titleToolStripMenuItem,
            this.authorToolStripMenuItem,
            this.iSBN10ToolStripMenuItem,
            this.iSBN13ToolStripMenuItem});
            this.tsddbSearch.Name = "tsddbSearch";
            // 
            // titleToolStripMenuItem
            // 
            this.titleToolStripMenuItem.Checked = true;
            this.titleToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.titleToolStripMenuItem, "titleToolStripMenuItem");
            this.titleToolStripMenuItem.Name = "titleToolStripMenuItem";
            this.titleToolStripMenuItem.Tag = "Title";
            this.titleToolStripMenuItem.Click += new System.EventHandler(this.titleToolStripMenuItem_Click);
            // 
            // authorToolStripMenuItem
            // 
            resources.ApplyResources(this.authorToolStripMenuItem, "authorToolStripMenuItem");
            this.authorToolStripMenuItem.Name = "authorToolStripMenuItem";
            this.authorToolStripMenuItem.Tag = "Author";
            this.authorToolStripMenuItem.Click += new System.EventHandler(this.authorToolStripMenuItem_Click);
            // 
            // iSBN10ToolStripMenuItem
            // 
            this.iSBN10ToolStripMenuItem.Image = global::solmeren.Properties.Resources.text_ISBN10;
            this.iSBN10ToolStripMenuItem.Name = "iSBN10ToolStripMenuItem";
            resources.ApplyResources(this.iSBN10ToolStripMenuItem, "iSBN10ToolStripMenuItem");
            this.iSBN10ToolStripMenuItem.Tag = "ISBN_10";
            this.iSBN10ToolStripMenuItem.Click += new System.EventHandler(this.iSBN10ToolStripMenuItem_Click);
            // 
            // iSBN13ToolStripMenuItem
            // 
            this.iSBN13ToolStripMenuItem.Image = global::solmeren.Properties.Resources.text_ISBN13;
            this.iSBN13ToolStripMenuItem.Name = "iSBN13ToolStripMenuItem";
            resources.ApplyResources(this.iSBN13ToolStripMenuItem, "iSBN13ToolStripMenuItem");
            this.iSBN13ToolStripMenuItem.Tag = "ISBN_13";
            this.iSBN13ToolStripMenuItem.Click += new System.EventHandler(this.iSBN13ToolStripMenuItem_Click);
            // 
            // PanelFullPath
            // 
            this.PanelFullPath.BackColor = System.Drawing.SystemColors.ControlDark;
            this.PanelFullPath.BackColor2 = System.Drawing.SystemColors.Control;
            this.PanelFullPath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PanelFullPath.Controls.Add(this.pCover);
            this.PanelFullPath.Controls.Add(this.pbMainlblIcon);
            this.PanelFullPath.Controls.Add(this.lblMainPath);
            resources.ApplyResources(this.PanelFullPath, "PanelFullPath");
            this.PanelFullPath.GradientMode = AlfaControls.LinearGradientModePanel.Horizontal;
            this.PanelFullPath.Name = "PanelFullPath";
            // 
            // pCover
            // 
            this.pCover.BackColor = System.Drawing.Color.Transparent;
            this.pCover.Controls.Add(this.pictureBox3);
            this.pCover.Controls.Add(this.pbThumbsMax);
            this.pCover.Controls.Add(this.pbThumbsMin);
            this.pCover.Controls.Add(this.tbThumb);
            this.pCover.Controls.Add(this.numColl);
            this.pCover.Controls.Add(this.label1);
            resources.ApplyResources(this.pCover, "pCover");
            this.pCover.Name = "pCover";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::solmeren.Properties.Resources.delete;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            this.tooltipMain.SetToolTip(this.pictureBox3, resources.GetString("pictureBox3.ToolTip"));
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // pbThumbsMax
            // 
            resources.ApplyResources(this.pbThumbsMax, "pbThumbsMax");
            this.pbThumbsMax.Name = "pbThumbsMax";
            this.pbThumbsMax.TabStop = false;
            this.tooltipMain.SetToolTip(this.pbThumbsMax, resources.GetString("pbThumbsMax.ToolTip"));
            this.pbThumbsMax.Click += new System.EventHandler(this.pbThumbsMax_Click);
            // 
            // pbThumbsMin
            // 
            resources.ApplyResources(this.pbThumbsMin, "pbThumbsMin");
            this.pbThumbsMin.Name = "pbThumbsMin";
            this.pbThumbsMin.TabStop = false;
            this.tooltipMain.SetToolTip(this.pbThumbsMin, resources.GetString("pbThumbsMin.ToolTip"));
            this.pbThumbsMin.Click += new System.EventHandler(this.pbThumbsMin_Click);
            // 
            // tbThumb
            // 
            resources.ApplyResources(this.tbThumb, "tbThumb");
            this.tbThumb.BackColor = System.Drawing.SystemColors.Control;
            this.tbThumb.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::solmeren.Properties.Settings.Default, "tbThumbCurrentValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbThumb.Maximum = 150;
            this.tbThumb.Minimum = 1;
            this.tbThumb.Name = "tbThumb";
            this.tbThumb.TickFrequency = 5;
            this.tbThumb.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tbThumb.Value = global::solmeren.Properties.Settings.Default.tbThumbCurrentValue;
            this.tbThumb.ValueChanged += new System.EventHandler(this.tbThumb_ValueChanged);
            // 
            // numColl
            // 
            this.numColl.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::solmeren.Properties.Settings.Default, "tbNumberColumns", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.numColl, "numColl");
            this.numColl.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numColl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numColl.Name = "numColl";
            this.numColl.Value = global::solmeren.Properties.Settings.Default.tbNumberColumns;
            this.numColl.ValueChanged += new System.EventHandler(this.numColl_ValueChanged);
            this.numColl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numColl_KeyUp);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // pbMainlblIcon
            // 
            this.pbMainlblIcon.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pbMainlblIcon.Image = global::solmeren.Properties.Resources._0data;
            resources.ApplyResources(this.pbMainlblIcon, "pbMainlblIcon");
            this.pbMainlblIcon.Name = "pbMainlblIcon";
            this.pbMainlblIcon.TabStop = false;
            // 
            // lblMainPath
            // 
            resources.ApplyResources(this.lblMainPath, "lblMainPath");
            this.lblMainPath.AutoEllipsis = true;
            this.lblMainPath.ForeColor = System.Drawing.Color.White;
            this.lblMainPath.Name = "lblMainPath";
            // 
            // NotifyIcon
            // 
            resources.ApplyResources(this.NotifyIcon, "NotifyIcon");
            this.NotifyIcon.Visible = global::solmeren.Properties.Settings.Default.bAlwaysShow;
            this.NotifyIcon.DoubleClick += new System.EventHandler(this.NotifyIcon_DoubleClick);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scTreeView);
            this.Controls.Add(this.PanelFullPath);
            this.Controls.Add(this.tsIcon);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.mainMenu);
            this.DoubleBuffered = true;
            this.MainMenuStrip = this.mainMenu;
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.scProperties.Panel1.ResumeLayout(false);
            this.scProperties.Panel2.ResumeLayout(false);
            this.scProperties.Panel2.PerformLayout();
            this.scProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBook)).EndInit();
            this.conmsDataGrid.ResumeLayout(false);
            this.pBookProperties.ResumeLayout(false);
            this.pBookProperties.PerformLayout();
            this.tsLeft.ResumeLayout(false);
            this.tsLeft.PerformLayout();
            this.scTreeView.Panel1.ResumeLayout(false);
            this.scTreeView.Panel2.ResumeLayout(false);
            this.scTreeView.ResumeLayout(false);
            this.scTreeViewPic.Panel1.ResumeLayout(false);
            this.scTreeViewPic.Panel2.ResumeLayout(false);
            this.scTreeViewPic.ResumeLayout(false);
            this.conmstvMain.ResumeLayout(false);
            this.flipPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbBackCover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCover)).EndInit();
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.tsIcon.ResumeLayout(false);
            this.tsIcon.PerformLayout();
            this.PanelFullPath.ResumeLayout(false);
            this.pCover.ResumeLayout(false);
            this.pCover.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbThumbsMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbThumbsMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbThumb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMainlblIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
