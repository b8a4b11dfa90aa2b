namespace solmeren
{
    partial class BookEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.ToolStripButton tsbtnFirst;
        public System.Windows.Forms.ToolStripButton tsbPrev;
        public System.Windows.Forms.ToolStripButton tsbNext;
        public System.Windows.Forms.ToolStripButton tsbtnLast;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnSearchInet;
        private System.Windows.Forms.ToolStripButton tsbtnQueryOption;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.PictureBox pbFrontCover;
        private System.Windows.Forms.ToolStripMenuItem tsbtnFrontCover;
        private System.Windows.Forms.ToolStripMenuItem tsbtnBackCover;
        private System.Windows.Forms.ToolStripDropDownButton tsbtnChangeCover;
        private System.Windows.Forms.ToolStripButton tsbtnOpenCover;
        private System.Windows.Forms.ToolStripButton tsbtnRenameCover;
        private System.Windows.Forms.ToolStripButton tsbtnRenameAsFile;
        private System.Windows.Forms.ToolStripButton tsbtnClearImage;
        private System.Windows.Forms.ToolStrip tsCover;
        private System.Windows.Forms.TextBox txtNameCover;
        private System.Windows.Forms.TextBox txtFullPathCover;
        private System.Windows.Forms.PictureBox pbCover;
        private System.Windows.Forms.Label lblRating;
        private System.Windows.Forms.Label lblStar1;
        private System.Windows.Forms.Label lblStar2;
        private System.Windows.Forms.Label lblStar3;
        private System.Windows.Forms.Label lblStar4;
        private System.Windows.Forms.Label lblStar5;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label lblSubtitle;
        private System.Windows.Forms.TextBox txtSubtitle;
        private System.Windows.Forms.Label lblAuthors;
        private System.Windows.Forms.ListBox lbAuthors;
        private System.Windows.Forms.ToolStripButton tsbtnAddAuthor;
        private System.Windows.Forms.ToolStrip tsAuthors;
        private System.Windows.Forms.Button btnUpAuthors;
        private System.Windows.Forms.Button btnDownAuthors;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblGenre;
        private System.Windows.Forms.LinkLabel linkGenre;
        private System.Windows.Forms.Label lblPublisher;
        private System.Windows.Forms.LinkLabel linkPub;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.LinkLabel linkSeries;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtp;
        private System.Windows.Forms.Label lblPages;
        private System.Windows.Forms.TextBox txtPages;
        private System.Windows.Forms.Label lblEdition;
        private System.Windows.Forms.TextBox txtEdition;
        private System.Windows.Forms.Label lblISBN10;
        private System.Windows.Forms.TextBox txtISBN_10;
        private System.Windows.Forms.Label lblISBN13;
        private System.Windows.Forms.TextBox txtISBN_13;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cmbPrefix;
        private System.Windows.Forms.TextBox txtLanguage;
        private System.Windows.Forms.Label lblPaperback;
        private System.Windows.Forms.TextBox txtPaperBack;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.TextBox txtWeight;
        private System.Windows.Forms.Label lblDimension;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.TextBox txtDepth;
        private System.Windows.Forms.TextBox txtSynopsis;
        private System.Windows.Forms.TextBox txtToc;
        private System.Windows.Forms.ToolStripButton tsbtnOpenFile;
        private System.Windows.Forms.ToolStripButton tsbtnOpenBook;
        private System.Windows.Forms.ToolStripButton tsbArchive;
        private System.Windows.Forms.ToolStripButton tsbtnclearLinkFile;
        private System.Windows.Forms.ToolStrip tsFile;
        private System.Windows.Forms.TextBox txtFileFullPath;
        private System.Windows.Forms.PictureBox pbIconDrive;
        private System.Windows.Forms.Label lblDriveName;
        private System.Windows.Forms.Label lblFileExists;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblFileLenght;
        private System.Windows.Forms.Label lblWeb;
        private System.Windows.Forms.LinkLabel lnkWebLinks;
        private System.Windows.Forms.Label lblDateAdd;
        private System.Windows.Forms.TextBox txtDateAdd;
        private System.Windows.Forms.Label lblLastAccess;
        private System.Windows.Forms.TextBox txtLastAccess;
        private System.Windows.Forms.Label lblViews;
        private System.Windows.Forms.Label lblViewCount;
        private System.Windows.Forms.TabPage tpDescription;
        private System.Windows.Forms.TabPage tpToc;
        private System.Windows.Forms.TabPage tpFile;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.ToolTip tooltip;
        private System.Windows.Forms.ContextMenuStrip cmsGenre;
        private System.Windows.Forms.ToolStripComboBox tscmbPublisher;
        private System.Windows.Forms.ToolStripMenuItem tsmiresetPublisher;
        private System.Windows.Forms.ContextMenuStrip cmsPublisher;
        private System.Windows.Forms.ToolStripComboBox tscmbSeries;
        private System.Windows.Forms.ToolStripMenuItem tsmiresetSeries;
        private System.Windows.Forms.ContextMenuStrip cmsSeries;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsbtnFirst = new System.Windows.Forms.ToolStripButton();
            this.tsbPrev = new System.Windows.Forms.ToolStripButton();
            this.tsbNext = new System.Windows.Forms.ToolStripButton();
            this.tsbtnLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnSearchInet = new System.Windows.Forms.ToolStripButton();
            this.tsbtnQueryOption = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.pbFrontCover = new System.Windows.Forms.PictureBox();
            this.tsbtnFrontCover = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnBackCover = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnChangeCover = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbtnOpenCover = new System.Windows.Forms.ToolStripButton();
            this.tsbtnRenameCover = new System.Windows.Forms.ToolStripButton();
            this.tsbtnRenameAsFile = new System.Windows.Forms.ToolStripButton();
            this.tsbtnClearImage = new System.Windows.Forms.ToolStripButton();
            this.tsCover = new System.Windows.Forms.ToolStrip();
            this.txtNameCover = new System.Windows.Forms.TextBox();
            this.txtFullPathCover = new System.Windows.Forms.TextBox();
            this.pbCover = new System.Windows.Forms.PictureBox();
            this.lblRating = new System.Windows.Forms.Label();
            this.lblStar1 = new System.Windows.Forms.Label();
            this.lblStar2 = new System.Windows.Forms.Label();
            this.lblStar3 = new System.Windows.Forms.Label();
            this.lblStar4 = new System.Windows.Forms.Label();
            this.lblStar5 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblSubtitle = new System.Windows.Forms.Label();
            this.txtSubtitle = new System.Windows.Forms.TextBox();
            this.lblAuthors = new System.Windows.Forms.Label();
            this.lbAuthors = new System.Windows.Forms.ListBox();
            this.tsbtnAddAuthor = new System.Windows.Forms.ToolStripButton();
            this.tsAuthors = new System.Windows.Forms.ToolStrip();
            this.btnUpAuthors = new System.Windows.Forms.Button();
            this.btnDownAuthors = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblGenre = new System.Windows.Forms.Label();
            this.linkGenre = new System.Windows.Forms.LinkLabel();
            this.lblPublisher = new System.Windows.Forms.Label();
            this.linkPub = new System.Windows.Forms.LinkLabel();
            this.lblSeries = new System.Windows.Forms.Label();
            this.linkSeries = new System.Windows.Forms.LinkLabel();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtp = new System.Windows.Forms.DateTimePicker();
            this.lblPages = new System.Windows.Forms.Label();
            this.txtPages = new System.Windows.Forms.TextBox();
            this.lblEdition = new System.Windows.Forms.Label();
            this.txtEdition = new System.Windows.Forms.TextBox();
            this.lblISBN10 = new System.Windows.Forms.Label();
            this.txtISBN_10 = new System.Windows.Forms.TextBox();
            this.lblISBN13 = new System.Windows.Forms.Label();
            this.txtISBN_13 = new System.Windows.Forms.TextBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cmbPrefix = new System.Windows.Forms.ComboBox();
            this.txtLanguage = new System.Windows.Forms.TextBox();
            this.lblPaperback = new System.Windows.Forms.Label();
            this.txtPaperBack = new System.Windows.Forms.TextBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblWeight = new System.Windows.Forms.Label();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.lblDimension = new System.Windows.Forms.Label();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.txtDepth = new System.Windows.Forms.TextBox();
            this.txtSynopsis = new System.Windows.Forms.TextBox();
            this.txtToc = new System.Windows.Forms.TextBox();
            this.tsbtnOpenFile = new System.Windows.Forms.ToolStripButton();
            this.tsbtnOpenBook = new System.Windows.Forms.ToolStripButton();
            this.tsbArchive = new System.Windows.Forms.ToolStripButton();
            this.tsbtnclearLinkFile = new System.Windows.Forms.ToolStripButton();
            this.tsFile = new System.Windows.Forms.ToolStrip();
            this.txtFileFullPath = new System.Windows.Forms.TextBox();
            this.pbIconDrive = new System.Windows.Forms.PictureBox();
            this.lblDriveName = new System.Windows.Forms.Label();
            this.lblFileExists = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblFileLenght = new System.Windows.Forms.Label();
            this.lblWeb = new System.Windows.Forms.Label();
            this.lnkWebLinks = new System.Windows.Forms.LinkLabel();
            this.lblDateAdd = new System.Windows.Forms.Label();
            this.txtDateAdd = new System.Windows.Forms.TextBox();
            this.lblLastAccess = new System.Windows.Forms.Label();
            this.txtLastAccess = new System.Windows.Forms.TextBox();
            this.lblViews = new System.Windows.Forms.Label();
            this.lblViewCount = new System.Windows.Forms.Label();
            this.tpDescription = new System.Windows.Forms.TabPage();
            this.tpToc = new System.Windows.Forms.TabPage();
            this.tpFile = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.cmsGenre = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tscmbPublisher = new System.Windows.Forms.ToolStripComboBox();
            this.tsmiresetPublisher = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsPublisher = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tscmbSeries = new System.Windows.Forms.ToolStripComboBox();
            this.tsmiresetSeries = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSeries = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbFrontCover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconDrive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.tsCover.SuspendLayout();
            this.tsAuthors.SuspendLayout();
            this.tsFile.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpDescription.SuspendLayout();
            this.tpToc.SuspendLayout();
            this.tpFile.SuspendLayout();
            this.cmsPublisher.SuspendLayout();
            this.cmsSeries.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsbtnFirst
            // 
            this.tsbtnFirst.Text = "|<";
            this.tsbtnFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnFirst.Name = "tsbtnFirst";
            this.tsbtnFirst.Click += new System.EventHandler(this.tsbNext_Click);
            // 
            // tsbPrev
            // 
            this.tsbPrev.Text = "<";
            this.tsbPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPrev.Name = "tsbPrev";
            this.tsbPrev.Click += new System.EventHandler(this.tsbNext_Click);
            // 
            // tsbNext
            // 
            this.tsbNext.Text = ">";
            this.tsbNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbNext.Name = "tsbNext";
            this.tsbNext.Click += new System.EventHandler(this.tsbNext_Click);
            // 
            // tsbtnLast
            // 
            this.tsbtnLast.Text = ">|";
            this.tsbtnLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnLast.Name = "tsbtnLast";
            this.tsbtnLast.Click += new System.EventHandler(this.tsbNext_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsbtnSearchInet
            // 
            this.tsbtnSearchInet.Image = global::solmeren.Properties.Resources.earth_prop;
            this.tsbtnSearchInet.Text = "Search the Internet";
            this.tsbtnSearchInet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSearchInet.Name = "tsbtnSearchInet";
            this.tsbtnSearchInet.Click += new System.EventHandler(this.tsbtnSearchInet_Click);
            // 
            // tsbtnQueryOption
            // 
            this.tsbtnQueryOption.Image = global::solmeren.Properties.Resources.gear;
            this.tsbtnQueryOption.Text = "Search options";
            this.tsbtnQueryOption.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnQueryOption.Name = "tsbtnQueryOption";
            this.tsbtnQueryOption.Click += new System.EventHandler(this.tsbtnQueryOption_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnFirst,
            this.tsbPrev,
            this.tsbNext,
            this.tsbtnLast,
            this.toolStripSeparator1,
            this.tsbtnSearchInet,
            this.tsbtnQueryOption});
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Name = "toolStrip1";
            // 
            // pbFrontCover
            // 
            this.pbFrontCover.Location = new System.Drawing.Point(8, 32);
            this.pbFrontCover.Size = new System.Drawing.Size(200, 260);
            this.pbFrontCover.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbFrontCover.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbFrontCover.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbFrontCover.Name = "pbFrontCover";
            this.pbFrontCover.Click += new System.EventHandler(this.pbFrontCover_Click);
            // 
            // tsbtnFrontCover
            // 
            this.tsbtnFrontCover.Text = StringResources.BookEdit_Front;
            this.tsbtnFrontCover.Name = "tsbtnFrontCover";
            this.tsbtnFrontCover.Click += new System.EventHandler(this.tsbtnFrontCover_Click);
            // 
            // tsbtnBackCover
            // 
            this.tsbtnBackCover.Text = StringResources.BookEdit_Back;
            this.tsbtnBackCover.Name = "tsbtnBackCover";
            this.tsbtnBackCover.Click += new System.EventHandler(this.tsbtnFrontCover_Click);
            // 
            // tsbtnChangeCover
            // 
            this.tsbtnChangeCover.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnFrontCover,
            this.tsbtnBackCover});
            this.tsbtnChangeCover.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnChangeCover.Text = StringResources.BookEdit_Front;
            this.tsbtnChangeCover.Name = "tsbtnChangeCover";
            // 
            // tsbtnOpenCover
            // 
            this.tsbtnOpenCover.Image = global::solmeren.Properties.Resources.photo_scenery;
            this.tsbtnOpenCover.Text = StringResources.AEM_Cover;
            this.tsbtnOpenCover.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnOpenCover.Name = "tsbtnOpenCover";
            this.tsbtnOpenCover.Click += new System.EventHandler(this.tsbtnOpenCover_Click);
            // 
            // tsbtnRenameCover
            // 
            this.tsbtnRenameCover.Image = global::solmeren.Properties.Resources.image_move1;
            this.tsbtnRenameCover.Text = "Rename";
            this.tsbtnRenameCover.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnRenameCover.Name = "tsbtnRenameCover";
            this.tsbtnRenameCover.Click += new System.EventHandler(this.tsbtnRenameCover_Click);
            // 
            // tsbtnRenameAsFile
            // 
            this.tsbtnRenameAsFile.Image = global::solmeren.Properties.Resources.image_folderbook;
            this.tsbtnRenameAsFile.Text = "Rename as the book file";
            this.tsbtnRenameAsFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnRenameAsFile.Name = "tsbtnRenameAsFile";
            this.tsbtnRenameAsFile.Click += new System.EventHandler(this.tsbtnRenameAsFile_Click);
            // 
            // tsbtnClearImage
            // 
            this.tsbtnClearImage.Image = global::solmeren.Properties.Resources.photo_scenery_del;
            this.tsbtnClearImage.Text = "Clear";
            this.tsbtnClearImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnClearImage.Name = "tsbtnClearImage";
            this.tsbtnClearImage.Click += new System.EventHandler(this.tsbtnClearImage_Click);
            // 
            // tsCover
            // 
            this.tsCover.Dock = System.Windows.Forms.DockStyle.None;
            this.tsCover.Location = new System.Drawing.Point(8, 296);
            this.tsCover.Size = new System.Drawing.Size(200, 25);
            this.tsCover.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsCover.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnChangeCover,
            this.tsbtnOpenCover,
            this.tsbtnRenameCover,
            this.tsbtnRenameAsFile,
            this.tsbtnClearImage});
            this.tsCover.Name = "tsCover";
            // 
            // txtNameCover
            // 
            this.txtNameCover.Location = new System.Drawing.Point(8, 324);
            this.txtNameCover.Size = new System.Drawing.Size(200, 20);
            this.txtNameCover.ReadOnly = true;
            this.txtNameCover.Name = "txtNameCover";
            // 
            // txtFullPathCover
            // 
            this.txtFullPathCover.Location = new System.Drawing.Point(8, 348);
            this.txtFullPathCover.Size = new System.Drawing.Size(200, 20);
            this.txtFullPathCover.ReadOnly = true;
            this.txtFullPathCover.Name = "txtFullPathCover";
            this.txtFullPathCover.TextChanged += new System.EventHandler(this.txtFullPathCover_TextChanged);
            // 
            // pbCover
            // 
            this.pbCover.Location = new System.Drawing.Point(8, 376);
            this.pbCover.Size = new System.Drawing.Size(90, 120);
            this.pbCover.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbCover.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCover.Name = "pbCover";
            // 
            // lblRating
            // 
            this.lblRating.Location = new System.Drawing.Point(104, 376);
            this.lblRating.Size = new System.Drawing.Size(100, 15);
            this.lblRating.Text = StringResources.AEM_Rating;
            this.lblRating.Name = "lblRating";
            // 
            // lblStar1
            // 
            this.lblStar1.Location = new System.Drawing.Point(104, 394);
            this.lblStar1.Size = new System.Drawing.Size(20, 20);
            this.lblStar1.Font = new System.Drawing.Font("Arial", 12F);
            this.lblStar1.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblStar1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStar1.Tag = 1;
            this.lblStar1.Text = "\u2606";
            this.lblStar1.Name = "lblStar1";
            this.lblStar1.Click += new System.EventHandler(this.lblStar_Click);
            // 
            // lblStar2
            // 
            this.lblStar2.Location = new System.Drawing.Point(124, 394);
            this.lblStar2.Size = new System.Drawing.Size(20, 20);
            this.lblStar2.Font = new System.Drawing.Font("Arial", 12F);
            this.lblStar2.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblStar2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStar2.Tag = 2;
            this.lblStar2.Text = "\u2606";
            this.lblStar2.Name = "lblStar2";
            this.lblStar2.Click += new System.EventHandler(this.lblStar_Click);
            // 
            // lblStar3
            // 
            this.lblStar3.Location = new System.Drawing.Point(144, 394);
            this.lblStar3.Size = new System.Drawing.Size(20, 20);
            this.lblStar3.Font = new System.Drawing.Font("Arial", 12F);
            this.lblStar3.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblStar3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStar3.Tag = 3;
            this.lblStar3.Text = "\u2606";
            this.lblStar3.Name = "lblStar3";
            this.lblStar3.Click += new System.EventHandler(this.lblStar_Click);
            // 
            // lblStar4
            // 
            this.lblStar4.Location = new System.Drawing.Point(164, 394);
            this.lblStar4.Size = new System.Drawing.Size(20, 20);
            this.lblStar4.Font = new System.Drawing.Font("Arial", 12F);
            this.lblStar4.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblStar4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStar4.Tag = 4;
            this.lblStar4.Text = "\u2606";
            this.lblStar4.Name = "lblStar4";
            this.lblStar4.Click += new System.EventHandler(this.lblStar_Click);
            // 
            // lblStar5
            // 
            this.lblStar5.Location = new System.Drawing.Point(184, 394);
            this.lblStar5.Size = new System.Drawing.Size(20, 20);
            this.lblStar5.Font = new System.Drawing.Font("Arial", 12F);
            this.lblStar5.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblStar5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStar5.Tag = 5;
            this.lblStar5.Text = "\u2606";
            this.lblStar5.Name = "lblStar5";
            this.lblStar5.Click += new System.EventHandler(this.lblStar_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(220, 34);
            this.lblTitle.Size = new System.Drawing.Size(78, 15);
            this.lblTitle.Text = StringResources.AEM_Title;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTitle.Name = "lblTitle";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(300, 32);
            this.txtTitle.Size = new System.Drawing.Size(490, 20);
            this.txtTitle.Name = "txtTitle";
            // 
            // lblSubtitle
            // 
            this.lblSubtitle.Location = new System.Drawing.Point(220, 60);
            this.lblSubtitle.Size = new System.Drawing.Size(78, 15);
            this.lblSubtitle.Text = "Subtitle";
            this.lblSubtitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSubtitle.Name = "lblSubtitle";
            // 
            // txtSubtitle
            // 
            this.txtSubtitle.Location = new System.Drawing.Point(300, 58);
            this.txtSubtitle.Size = new System.Drawing.Size(490, 20);
            this.txtSubtitle.Name = "txtSubtitle";
            this.txtSubtitle.TextChanged += new System.EventHandler(this.txtSubtitle_TextChanged);
            // 
            // lblAuthors
            // 
            this.lblAuthors.Location = new System.Drawing.Point(220, 86);
            this.lblAuthors.Size = new System.Drawing.Size(78, 15);
            this.lblAuthors.Text = StringResources.AEM_Authors;
            this.lblAuthors.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAuthors.Name = "lblAuthors";
            // 
            // lbAuthors
            // 
            this.lbAuthors.Location = new System.Drawing.Point(300, 84);
            this.lbAuthors.Size = new System.Drawing.Size(300, 82);
            this.lbAuthors.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbAuthors.ItemHeight = 16;
            this.lbAuthors.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbAuthors.Name = "lbAuthors";
            this.lbAuthors.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbAuthors_DrawItem);
            this.lbAuthors.DataSourceChanged += new System.EventHandler(this.lbAuthors_DataSourceChanged);
            this.lbAuthors.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbAuthors_MouseDoubleClick);
            // 
            // tsbtnAddAuthor
            // 
            this.tsbtnAddAuthor.Image = global::solmeren.Properties.Resources.users2;
            this.tsbtnAddAuthor.Text = StringResources.Managed_Add_New_Author;
            this.tsbtnAddAuthor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnAddAuthor.Name = "tsbtnAddAuthor";
            this.tsbtnAddAuthor.Click += new System.EventHandler(this.tsbtnAddAuthor_Click_1);
            // 
            // tsAuthors
            // 
            this.tsAuthors.Dock = System.Windows.Forms.DockStyle.None;
            this.tsAuthors.Location = new System.Drawing.Point(606, 84);
            this.tsAuthors.Size = new System.Drawing.Size(32, 25);
            this.tsAuthors.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsAuthors.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnAddAuthor});
            this.tsAuthors.Name = "tsAuthors";
            // 
            // btnUpAuthors
            // 
            this.btnUpAuthors.Location = new System.Drawing.Point(644, 84);
            this.btnUpAuthors.Size = new System.Drawing.Size(80, 24);
            this.btnUpAuthors.Text = "Up";
            this.btnUpAuthors.UseVisualStyleBackColor = true;
            this.btnUpAuthors.Name = "btnUpAuthors";
            this.btnUpAuthors.Click += new System.EventHandler(this.btnUpAuthors_Click);
            // 
            // btnDownAuthors
            // 
            this.btnDownAuthors.Location = new System.Drawing.Point(644, 112);
            this.btnDownAuthors.Size = new System.Drawing.Size(80, 24);
            this.btnDownAuthors.Text = "Down";
            this.btnDownAuthors.UseVisualStyleBackColor = true;
            this.btnDownAuthors.Name = "btnDownAuthors";
            this.btnDownAuthors.Click += new System.EventHandler(this.btnDownAuthors_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(644, 140);
            this.btnDelete.Size = new System.Drawing.Size(80, 24);
            this.btnDelete.Text = "Remove";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblGenre
            // 
            this.lblGenre.Location = new System.Drawing.Point(220, 172);
            this.lblGenre.Size = new System.Drawing.Size(78, 15);
            this.lblGenre.Text = StringResources.AEM_Genre;
            this.lblGenre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblGenre.Name = "lblGenre";
            // 
            // linkGenre
            // 
            this.linkGenre.Location = new System.Drawing.Point(300, 172);
            this.linkGenre.Size = new System.Drawing.Size(490, 15);
            this.linkGenre.Name = "linkGenre";
            this.linkGenre.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGenre_LinkClicked);
            // 
            // lblPublisher
            // 
            this.lblPublisher.Location = new System.Drawing.Point(220, 194);
            this.lblPublisher.Size = new System.Drawing.Size(78, 15);
            this.lblPublisher.Text = StringResources.AEM_Publisher;
            this.lblPublisher.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPublisher.Name = "lblPublisher";
            // 
            // linkPub
            // 
            this.linkPub.Location = new System.Drawing.Point(300, 194);
            this.linkPub.Size = new System.Drawing.Size(490, 15);
            this.linkPub.Name = "linkPub";
            this.linkPub.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPub_LinkClicked);
            // 
            // lblSeries
            // 
            this.lblSeries.Location = new System.Drawing.Point(220, 216);
            this.lblSeries.Size = new System.Drawing.Size(78, 15);
            this.lblSeries.Text = StringResources.AEM_Series;
            this.lblSeries.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSeries.Name = "lblSeries";
            // 
            // linkSeries
            // 
            this.linkSeries.Location = new System.Drawing.Point(300, 216);
            this.linkSeries.Size = new System.Drawing.Size(490, 15);
            this.linkSeries.Name = "linkSeries";
            this.linkSeries.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSeries_LinkClicked);
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(220, 242);
            this.lblDate.Size = new System.Drawing.Size(78, 15);
            this.lblDate.Text = StringResources.AEM_Publication_Date;
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDate.Name = "lblDate";
            // 
            // dtp
            // 
            this.dtp.Location = new System.Drawing.Point(300, 240);
            this.dtp.Size = new System.Drawing.Size(150, 20);
            this.dtp.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp.Name = "dtp";
            // 
            // lblPages
            // 
            this.lblPages.Location = new System.Drawing.Point(460, 242);
            this.lblPages.Size = new System.Drawing.Size(70, 15);
            this.lblPages.Text = StringResources.AEM_Pages;
            this.lblPages.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPages.Name = "lblPages";
            // 
            // txtPages
            // 
            this.txtPages.Location = new System.Drawing.Point(534, 240);
            this.txtPages.Size = new System.Drawing.Size(70, 20);
            this.txtPages.Name = "txtPages";
            // 
            // lblEdition
            // 
            this.lblEdition.Location = new System.Drawing.Point(610, 242);
            this.lblEdition.Size = new System.Drawing.Size(70, 15);
            this.lblEdition.Text = StringResources.AEM_Edition;
            this.lblEdition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEdition.Name = "lblEdition";
            // 
            // txtEdition
            // 
            this.txtEdition.Location = new System.Drawing.Point(684, 240);
            this.txtEdition.Size = new System.Drawing.Size(106, 20);
            this.txtEdition.Name = "txtEdition";
            // 
            // lblISBN10
            // 
            this.lblISBN10.Location = new System.Drawing.Point(220, 268);
            this.lblISBN10.Size = new System.Drawing.Size(78, 15);
            this.lblISBN10.Text = "ISBN-10";
            this.lblISBN10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblISBN10.Name = "lblISBN10";
            // 
            // txtISBN_10
            // 
            this.txtISBN_10.Location = new System.Drawing.Point(300, 266);
            this.txtISBN_10.Size = new System.Drawing.Size(150, 20);
            this.txtISBN_10.Name = "txtISBN_10";
            this.txtISBN_10.TextChanged += new System.EventHandler(this.txtISBN_10_TextChanged);
            // 
            // lblISBN13
            // 
            this.lblISBN13.Location = new System.Drawing.Point(460, 268);
            this.lblISBN13.Size = new System.Drawing.Size(70, 15);
            this.lblISBN13.Text = "ISBN-13";
            this.lblISBN13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblISBN13.Name = "lblISBN13";
            // 
            // txtISBN_13
            // 
            this.txtISBN_13.Location = new System.Drawing.Point(534, 266);
            this.txtISBN_13.Size = new System.Drawing.Size(256, 20);
            this.txtISBN_13.Name = "txtISBN_13";
            this.txtISBN_13.TextChanged += new System.EventHandler(this.txtISBN_13_TextChanged);
            // 
            // lblLanguage
            // 
            this.lblLanguage.Location = new System.Drawing.Point(220, 294);
            this.lblLanguage.Size = new System.Drawing.Size(78, 15);
            this.lblLanguage.Text = "Language";
            this.lblLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLanguage.Name = "lblLanguage";
            // 
            // cmbPrefix
            // 
            this.cmbPrefix.Location = new System.Drawing.Point(300, 292);
            this.cmbPrefix.Size = new System.Drawing.Size(150, 21);
            this.cmbPrefix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrefix.Name = "cmbPrefix";
            // 
            // txtLanguage
            // 
            this.txtLanguage.Location = new System.Drawing.Point(534, 292);
            this.txtLanguage.Size = new System.Drawing.Size(256, 20);
            this.txtLanguage.Name = "txtLanguage";
            // 
            // lblPaperback
            // 
            this.lblPaperback.Location = new System.Drawing.Point(220, 320);
            this.lblPaperback.Size = new System.Drawing.Size(78, 15);
            this.lblPaperback.Text = StringResources.AEM_Paperback;
            this.lblPaperback.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPaperback.Name = "lblPaperback";
            // 
            // txtPaperBack
            // 
            this.txtPaperBack.Location = new System.Drawing.Point(300, 318);
            this.txtPaperBack.Size = new System.Drawing.Size(150, 20);
            this.txtPaperBack.Name = "txtPaperBack";
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(460, 320);
            this.lblPrice.Size = new System.Drawing.Size(70, 15);
            this.lblPrice.Text = StringResources.AEM_Price;
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPrice.Name = "lblPrice";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(534, 318);
            this.txtPrice.Size = new System.Drawing.Size(100, 20);
            this.txtPrice.Name = "txtPrice";
            // 
            // lblWeight
            // 
            this.lblWeight.Location = new System.Drawing.Point(220, 346);
            this.lblWeight.Size = new System.Drawing.Size(78, 15);
            this.lblWeight.Text = StringResources.AEM_Weight;
            this.lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWeight.Name = "lblWeight";
            // 
            // txtWeight
            // 
            this.txtWeight.Location = new System.Drawing.Point(300, 344);
            this.txtWeight.Size = new System.Drawing.Size(150, 20);
            this.txtWeight.Name = "txtWeight";
            // 
            // lblDimension
            // 
            this.lblDimension.Location = new System.Drawing.Point(460, 346);
            this.lblDimension.Size = new System.Drawing.Size(70, 15);
            this.lblDimension.Text = StringResources.AEM_Dimension;
            this.lblDimension.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDimension.Name = "lblDimension";
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(534, 344);
            this.txtHeight.Size = new System.Drawing.Size(60, 20);
            this.txtHeight.Name = "txtHeight";
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(600, 344);
            this.txtWidth.Size = new System.Drawing.Size(60, 20);
            this.txtWidth.Name = "txtWidth";
            // 
            // txtDepth
            // 
            this.txtDepth.Location = new System.Drawing.Point(666, 344);
            this.txtDepth.Size = new System.Drawing.Size(60, 20);
            this.txtDepth.Name = "txtDepth";
            // 
            // txtSynopsis
            // 
            this.txtSynopsis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSynopsis.Multiline = true;
            this.txtSynopsis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSynopsis.Name = "txtSynopsis";
            // 
            // txtToc
            // 
            this.txtToc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtToc.Multiline = true;
            this.txtToc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtToc.Name = "txtToc";
            // 
            // tsbtnOpenFile
            // 
            this.tsbtnOpenFile.Image = global::solmeren.Properties.Resources.data_open;
            this.tsbtnOpenFile.Text = "Choose the book file";
            this.tsbtnOpenFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnOpenFile.Name = "tsbtnOpenFile";
            this.tsbtnOpenFile.Click += new System.EventHandler(this.tsbtnOpenFile_Click);
            // 
            // tsbtnOpenBook
            // 
            this.tsbtnOpenBook.Image = global::solmeren.Properties.Resources.book_open2;
            this.tsbtnOpenBook.Text = "Open the book";
            this.tsbtnOpenBook.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnOpenBook.Name = "tsbtnOpenBook";
            this.tsbtnOpenBook.Click += new System.EventHandler(this.tsbtnOpenBook_Click);
            // 
            // tsbArchive
            // 
            this.tsbArchive.Image = global::solmeren.Properties.Resources.box_closed;
            this.tsbArchive.Text = "Pack into an archive";
            this.tsbArchive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbArchive.Name = "tsbArchive";
            this.tsbArchive.Click += new System.EventHandler(this.tsbArchive_Click);
            // 
            // tsbtnclearLinkFile
            // 
            this.tsbtnclearLinkFile.Image = global::solmeren.Properties.Resources.delete;
            this.tsbtnclearLinkFile.Text = "Unlink the file";
            this.tsbtnclearLinkFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnclearLinkFile.Name = "tsbtnclearLinkFile";
            this.tsbtnclearLinkFile.Click += new System.EventHandler(this.tsbtnclearLinkFile_Click);
            // 
            // tsFile
            // 
            this.tsFile.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnOpenFile,
            this.tsbtnOpenBook,
            this.tsbArchive,
            this.tsbtnclearLinkFile});
            this.tsFile.Name = "tsFile";
            // 
            // txtFileFullPath
            // 
            this.txtFileFullPath.Location = new System.Drawing.Point(8, 30);
            this.txtFileFullPath.Size = new System.Drawing.Size(548, 20);
            this.txtFileFullPath.ReadOnly = true;
            this.txtFileFullPath.Name = "txtFileFullPath";
            // 
            // pbIconDrive
            // 
            this.pbIconDrive.Location = new System.Drawing.Point(8, 56);
            this.pbIconDrive.Size = new System.Drawing.Size(32, 32);
            this.pbIconDrive.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbIconDrive.Name = "pbIconDrive";
            // 
            // lblDriveName
            // 
            this.lblDriveName.Location = new System.Drawing.Point(46, 58);
            this.lblDriveName.Size = new System.Drawing.Size(200, 15);
            this.lblDriveName.Name = "lblDriveName";
            // 
            // lblFileExists
            // 
            this.lblFileExists.Location = new System.Drawing.Point(46, 76);
            this.lblFileExists.Size = new System.Drawing.Size(200, 15);
            this.lblFileExists.Name = "lblFileExists";
            // 
            // lblSize
            // 
            this.lblSize.Location = new System.Drawing.Point(260, 58);
            this.lblSize.Size = new System.Drawing.Size(70, 15);
            this.lblSize.Text = StringResources.AEM_Size;
            this.lblSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSize.Name = "lblSize";
            // 
            // lblFileLenght
            // 
            this.lblFileLenght.Location = new System.Drawing.Point(334, 58);
            this.lblFileLenght.Size = new System.Drawing.Size(150, 15);
            this.lblFileLenght.Name = "lblFileLenght";
            // 
            // lblWeb
            // 
            this.lblWeb.Location = new System.Drawing.Point(8, 98);
            this.lblWeb.Size = new System.Drawing.Size(60, 15);
            this.lblWeb.Text = "Web";
            this.lblWeb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWeb.Name = "lblWeb";
            // 
            // lnkWebLinks
            // 
            this.lnkWebLinks.Location = new System.Drawing.Point(72, 98);
            this.lnkWebLinks.Size = new System.Drawing.Size(484, 15);
            this.lnkWebLinks.Name = "lnkWebLinks";
            this.lnkWebLinks.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWebLinks_LinkClicked);
            // 
            // lblDateAdd
            // 
            this.lblDateAdd.Location = new System.Drawing.Point(8, 122);
            this.lblDateAdd.Size = new System.Drawing.Size(60, 15);
            this.lblDateAdd.Text = StringResources.AEM_Date_Add;
            this.lblDateAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDateAdd.Name = "lblDateAdd";
            // 
            // txtDateAdd
            // 
            this.txtDateAdd.Location = new System.Drawing.Point(72, 120);
            this.txtDateAdd.Size = new System.Drawing.Size(130, 20);
            this.txtDateAdd.ReadOnly = true;
            this.txtDateAdd.Name = "txtDateAdd";
            // 
            // lblLastAccess
            // 
            this.lblLastAccess.Location = new System.Drawing.Point(208, 122);
            this.lblLastAccess.Size = new System.Drawing.Size(60, 15);
            this.lblLastAccess.Text = "Opened";
            this.lblLastAccess.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLastAccess.Name = "lblLastAccess";
            // 
            // txtLastAccess
            // 
            this.txtLastAccess.Location = new System.Drawing.Point(272, 120);
            this.txtLastAccess.Size = new System.Drawing.Size(130, 20);
            this.txtLastAccess.ReadOnly = true;
            this.txtLastAccess.Name = "txtLastAccess";
            // 
            // lblViews
            // 
            this.lblViews.Location = new System.Drawing.Point(408, 122);
            this.lblViews.Size = new System.Drawing.Size(60, 15);
            this.lblViews.Text = "Views";
            this.lblViews.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblViews.Name = "lblViews";
            // 
            // lblViewCount
            // 
            this.lblViewCount.Location = new System.Drawing.Point(472, 122);
            this.lblViewCount.Size = new System.Drawing.Size(80, 15);
            this.lblViewCount.Name = "lblViewCount";
            // 
            // tpDescription
            // 
            this.tpDescription.Controls.Add(this.txtSynopsis);
            this.tpDescription.Text = StringResources.AEM_description;
            this.tpDescription.Name = "tpDescription";
            // 
            // tpToc
            // 
            this.tpToc.Controls.Add(this.txtToc);
            this.tpToc.Text = "Contents";
            this.tpToc.Name = "tpToc";
            // 
            // tpFile
            // 
            this.tpFile.Controls.Add(this.txtFileFullPath);
            this.tpFile.Controls.Add(this.pbIconDrive);
            this.tpFile.Controls.Add(this.lblDriveName);
            this.tpFile.Controls.Add(this.lblFileExists);
            this.tpFile.Controls.Add(this.lblSize);
            this.tpFile.Controls.Add(this.lblFileLenght);
            this.tpFile.Controls.Add(this.lblWeb);
            this.tpFile.Controls.Add(this.lnkWebLinks);
            this.tpFile.Controls.Add(this.lblDateAdd);
            this.tpFile.Controls.Add(this.txtDateAdd);
            this.tpFile.Controls.Add(this.lblLastAccess);
            this.tpFile.Controls.Add(this.txtLastAccess);
            this.tpFile.Controls.Add(this.lblViews);
            this.tpFile.Controls.Add(this.lblViewCount);
            this.tpFile.Controls.Add(this.tsFile);
            this.tpFile.Text = "File";
            this.tpFile.Name = "tpFile";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpDescription);
            this.tabControl1.Controls.Add(this.tpToc);
            this.tabControl1.Controls.Add(this.tpFile);
            this.tabControl1.Location = new System.Drawing.Point(220, 374);
            this.tabControl1.Size = new System.Drawing.Size(572, 180);
            this.tabControl1.Name = "tabControl1";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(624, 562);
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(710, 562);
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // tooltip
            // 
            // 
            // cmsGenre
            // 
            this.cmsGenre.Name = "cmsGenre";
            // 
            // tscmbPublisher
            // 
            this.tscmbPublisher.Size = new System.Drawing.Size(250, 23);
            this.tscmbPublisher.Name = "tscmbPublisher";
            this.tscmbPublisher.SelectedIndexChanged += new System.EventHandler(this.tscmbPublisher_SelectedIndexChanged);
            this.tscmbPublisher.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbPublisher_KeyDown);
            // 
            // tsmiresetPublisher
            // 
            this.tsmiresetPublisher.Text = "Reset";
            this.tsmiresetPublisher.Name = "tsmiresetPublisher";
            this.tsmiresetPublisher.Click += new System.EventHandler(this.tsmiresetPublisher_Click);
            // 
            // cmsPublisher
            // 
            this.cmsPublisher.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscmbPublisher,
            this.tsmiresetPublisher});
            this.cmsPublisher.Name = "cmsPublisher";
            // 
            // tscmbSeries
            // 
            this.tscmbSeries.Size = new System.Drawing.Size(250, 23);
            this.tscmbSeries.Name = "tscmbSeries";
            this.tscmbSeries.SelectedIndexChanged += new System.EventHandler(this.tscmbSeries_SelectedIndexChanged);
            this.tscmbSeries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscmbSeries_KeyDown);
            // 
            // tsmiresetSeries
            // 
            this.tsmiresetSeries.Text = "Reset";
            this.tsmiresetSeries.Name = "tsmiresetSeries";
            this.tsmiresetSeries.Click += new System.EventHandler(this.tsmiresetSeries_Click);
            // 
            // cmsSeries
            // 
            this.cmsSeries.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscmbSeries,
            this.tsmiresetSeries});
            this.cmsSeries.Name = "cmsSeries";
            // 
            // BookEdit
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(800, 596);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.pbFrontCover);
            this.Controls.Add(this.tsCover);
            this.Controls.Add(this.txtNameCover);
            this.Controls.Add(this.txtFullPathCover);
            this.Controls.Add(this.pbCover);
            this.Controls.Add(this.lblRating);
            this.Controls.Add(this.lblStar1);
            this.Controls.Add(this.lblStar2);
            this.Controls.Add(this.lblStar3);
            this.Controls.Add(this.lblStar4);
            this.Controls.Add(this.lblStar5);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblSubtitle);
            this.Controls.Add(this.txtSubtitle);
            this.Controls.Add(this.lblAuthors);
            this.Controls.Add(this.lbAuthors);
            this.Controls.Add(this.tsAuthors);
            this.Controls.Add(this.btnUpAuthors);
            this.Controls.Add(this.btnDownAuthors);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblGenre);
            this.Controls.Add(this.linkGenre);
            this.Controls.Add(this.lblPublisher);
            this.Controls.Add(this.linkPub);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.linkSeries);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtp);
            this.Controls.Add(this.lblPages);
            this.Controls.Add(this.txtPages);
            this.Controls.Add(this.lblEdition);
            this.Controls.Add(this.txtEdition);
            this.Controls.Add(this.lblISBN10);
            this.Controls.Add(this.txtISBN_10);
            this.Controls.Add(this.lblISBN13);
            this.Controls.Add(this.txtISBN_13);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.cmbPrefix);
            this.Controls.Add(this.txtLanguage);
            this.Controls.Add(this.lblPaperback);
            this.Controls.Add(this.txtPaperBack);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lblWeight);
            this.Controls.Add(this.txtWeight);
            this.Controls.Add(this.lblDimension);
            this.Controls.Add(this.txtHeight);
            this.Controls.Add(this.txtWidth);
            this.Controls.Add(this.txtDepth);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BookEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringResources.BookEdit_Title;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BookEdit_FormClosing);
            this.Load += new System.EventHandler(this.BookEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbFrontCover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconDrive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tsCover.ResumeLayout(false);
            this.tsCover.PerformLayout();
            this.tsAuthors.ResumeLayout(false);
            this.tsAuthors.PerformLayout();
            this.tsFile.ResumeLayout(false);
            this.tsFile.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpDescription.ResumeLayout(false);
            this.tpDescription.PerformLayout();
            this.tpToc.ResumeLayout(false);
            this.tpToc.PerformLayout();
            this.tpFile.ResumeLayout(false);
            this.tpFile.PerformLayout();
            this.cmsPublisher.ResumeLayout(false);
            this.cmsSeries.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
