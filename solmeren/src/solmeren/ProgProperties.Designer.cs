namespace solmeren
{
    partial class ProgProperties
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tcOptions;
        private System.Windows.Forms.TabPage tpStart;
        private System.Windows.Forms.CheckBox chbAutoload;
        private System.Windows.Forms.CheckBox chbHideOnStart;
        private System.Windows.Forms.CheckBox chbAlwaysShow;
        private System.Windows.Forms.CheckBox chbCloseToTray;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private System.Windows.Forms.TabPage tpView;
        private System.Windows.Forms.Label lblDefaultView;
        private System.Windows.Forms.ComboBox cmbDefaultView;
        private System.Windows.Forms.CheckBox chbDisplayThumbs;
        private System.Windows.Forms.CheckBox chbDisplayTitleFileExists;
        private System.Windows.Forms.Button btnTitleColor;
        private System.Windows.Forms.CheckBox chbUseRegex;
        private System.Windows.Forms.GroupBox gbTree;
        private System.Windows.Forms.CheckBox chbShowLines;
        private System.Windows.Forms.CheckBox chbShowPlusMinus;
        private System.Windows.Forms.CheckBox chbShowRootLines;
        private System.Windows.Forms.CheckBox chbShowToolTip;
        private System.Windows.Forms.TabPage tpBackup;
        private System.Windows.Forms.Label lblBackup;
        private System.Windows.Forms.TextBox txtBackup;
        private System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.CheckBox chbAddTimeBackup;
        private System.Windows.Forms.TabPage tpArch;
        private System.Windows.Forms.RadioButton rbNone;
        private System.Windows.Forms.RadioButton rbRar;
        private System.Windows.Forms.TextBox txtRarPath;
        private System.Windows.Forms.Button btnRarPath;
        private System.Windows.Forms.RadioButton rbZip;
        private System.Windows.Forms.TextBox txtZipPath;
        private System.Windows.Forms.Button btnZipPath;
        private System.Windows.Forms.RadioButton rbAce;
        private System.Windows.Forms.TextBox txtAcePath;
        private System.Windows.Forms.Button btnAcePath;
        private System.Windows.Forms.RadioButton rb7z;
        private System.Windows.Forms.TextBox txt7zPath;
        private System.Windows.Forms.Button btn7zPath;
        private System.Windows.Forms.RadioButton rbArj;
        private System.Windows.Forms.TextBox txtArjPath;
        private System.Windows.Forms.Button btnArjPath;
        private System.Windows.Forms.RadioButton rbLha;
        private System.Windows.Forms.TextBox txtLhaPath;
        private System.Windows.Forms.Button btnLhaPath;
        private System.Windows.Forms.CheckBox chbArchSame;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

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
            this.tcOptions = new System.Windows.Forms.TabControl();
            this.tpStart = new System.Windows.Forms.TabPage();
            this.chbAutoload = new System.Windows.Forms.CheckBox();
            this.chbHideOnStart = new System.Windows.Forms.CheckBox();
            this.chbAlwaysShow = new System.Windows.Forms.CheckBox();
            this.chbCloseToTray = new System.Windows.Forms.CheckBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.tpView = new System.Windows.Forms.TabPage();
            this.lblDefaultView = new System.Windows.Forms.Label();
            this.cmbDefaultView = new System.Windows.Forms.ComboBox();
            this.chbDisplayThumbs = new System.Windows.Forms.CheckBox();
            this.chbDisplayTitleFileExists = new System.Windows.Forms.CheckBox();
            this.btnTitleColor = new System.Windows.Forms.Button();
            this.chbUseRegex = new System.Windows.Forms.CheckBox();
            this.gbTree = new System.Windows.Forms.GroupBox();
            this.chbShowLines = new System.Windows.Forms.CheckBox();
            this.chbShowPlusMinus = new System.Windows.Forms.CheckBox();
            this.chbShowRootLines = new System.Windows.Forms.CheckBox();
            this.chbShowToolTip = new System.Windows.Forms.CheckBox();
            this.tpBackup = new System.Windows.Forms.TabPage();
            this.lblBackup = new System.Windows.Forms.Label();
            this.txtBackup = new System.Windows.Forms.TextBox();
            this.btnBackup = new System.Windows.Forms.Button();
            this.chbAddTimeBackup = new System.Windows.Forms.CheckBox();
            this.tpArch = new System.Windows.Forms.TabPage();
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.rbRar = new System.Windows.Forms.RadioButton();
            this.txtRarPath = new System.Windows.Forms.TextBox();
            this.btnRarPath = new System.Windows.Forms.Button();
            this.rbZip = new System.Windows.Forms.RadioButton();
            this.txtZipPath = new System.Windows.Forms.TextBox();
            this.btnZipPath = new System.Windows.Forms.Button();
            this.rbAce = new System.Windows.Forms.RadioButton();
            this.txtAcePath = new System.Windows.Forms.TextBox();
            this.btnAcePath = new System.Windows.Forms.Button();
            this.rb7z = new System.Windows.Forms.RadioButton();
            this.txt7zPath = new System.Windows.Forms.TextBox();
            this.btn7zPath = new System.Windows.Forms.Button();
            this.rbArj = new System.Windows.Forms.RadioButton();
            this.txtArjPath = new System.Windows.Forms.TextBox();
            this.btnArjPath = new System.Windows.Forms.Button();
            this.rbLha = new System.Windows.Forms.RadioButton();
            this.txtLhaPath = new System.Windows.Forms.TextBox();
            this.btnLhaPath = new System.Windows.Forms.Button();
            this.chbArchSame = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tcOptions.SuspendLayout();
            this.tpStart.SuspendLayout();
            this.tpView.SuspendLayout();
            this.gbTree.SuspendLayout();
            this.tpBackup.SuspendLayout();
            this.tpArch.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcOptions
            // 
            this.tcOptions.Controls.Add(this.tpStart);
            this.tcOptions.Controls.Add(this.tpView);
            this.tcOptions.Controls.Add(this.tpBackup);
            this.tcOptions.Controls.Add(this.tpArch);
            this.tcOptions.Location = new System.Drawing.Point(12, 12);
            this.tcOptions.Name = "tcOptions";
            this.tcOptions.SelectedIndex = 0;
            this.tcOptions.Size = new System.Drawing.Size(410, 300);
            this.tcOptions.TabIndex = 0;
            // 
            // tpStart
            // 
            this.tpStart.Controls.Add(this.chbAutoload);
            this.tpStart.Controls.Add(this.chbHideOnStart);
            this.tpStart.Controls.Add(this.chbAlwaysShow);
            this.tpStart.Controls.Add(this.chbCloseToTray);
            this.tpStart.Controls.Add(this.lblLanguage);
            this.tpStart.Controls.Add(this.cmbLanguage);
            this.tpStart.Name = "tpStart";
            this.tpStart.Padding = new System.Windows.Forms.Padding(3);
            this.tpStart.Text = "Start-up";
            this.tpStart.UseVisualStyleBackColor = true;
            // 
            // chbAutoload
            // 
            this.chbAutoload.AutoSize = true;
            this.chbAutoload.Location = new System.Drawing.Point(15, 15);
            this.chbAutoload.Name = "chbAutoload";
            this.chbAutoload.Size = new System.Drawing.Size(330, 17);
            this.chbAutoload.TabIndex = 0;
            this.chbAutoload.Text = "Open the last catalogue at start-up";
            // 
            // chbHideOnStart
            // 
            this.chbHideOnStart.AutoSize = true;
            this.chbHideOnStart.Location = new System.Drawing.Point(15, 40);
            this.chbHideOnStart.Name = "chbHideOnStart";
            this.chbHideOnStart.Size = new System.Drawing.Size(330, 17);
            this.chbHideOnStart.TabIndex = 1;
            this.chbHideOnStart.Text = "Start minimised to the tray";
            // 
            // chbAlwaysShow
            // 
            this.chbAlwaysShow.AutoSize = true;
            this.chbAlwaysShow.Location = new System.Drawing.Point(15, 65);
            this.chbAlwaysShow.Name = "chbAlwaysShow";
            this.chbAlwaysShow.Size = new System.Drawing.Size(330, 17);
            this.chbAlwaysShow.TabIndex = 2;
            this.chbAlwaysShow.Text = "Always show the tray icon";
            // 
            // chbCloseToTray
            // 
            this.chbCloseToTray.AutoSize = true;
            this.chbCloseToTray.Location = new System.Drawing.Point(15, 90);
            this.chbCloseToTray.Name = "chbCloseToTray";
            this.chbCloseToTray.Size = new System.Drawing.Size(330, 17);
            this.chbCloseToTray.TabIndex = 3;
            this.chbCloseToTray.Text = "Minimise to the tray";
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(15, 128);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.TabIndex = 4;
            this.lblLanguage.Text = "Language:";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Location = new System.Drawing.Point(120, 125);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(200, 21);
            this.cmbLanguage.TabIndex = 5;
            // 
            // tpView
            // 
            this.tpView.Controls.Add(this.lblDefaultView);
            this.tpView.Controls.Add(this.cmbDefaultView);
            this.tpView.Controls.Add(this.chbDisplayThumbs);
            this.tpView.Controls.Add(this.chbDisplayTitleFileExists);
            this.tpView.Controls.Add(this.btnTitleColor);
            this.tpView.Controls.Add(this.chbUseRegex);
            this.tpView.Controls.Add(this.gbTree);
            this.tpView.Name = "tpView";
            this.tpView.Padding = new System.Windows.Forms.Padding(3);
            this.tpView.Text = "Views";
            this.tpView.UseVisualStyleBackColor = true;
            // 
            // lblDefaultView
            // 
            this.lblDefaultView.AutoSize = true;
            this.lblDefaultView.Location = new System.Drawing.Point(15, 18);
            this.lblDefaultView.Name = "lblDefaultView";
            this.lblDefaultView.TabIndex = 0;
            this.lblDefaultView.Text = "Default view:";
            // 
            // cmbDefaultView
            // 
            this.cmbDefaultView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefaultView.FormattingEnabled = true;
            this.cmbDefaultView.Location = new System.Drawing.Point(120, 15);
            this.cmbDefaultView.Name = "cmbDefaultView";
            this.cmbDefaultView.Size = new System.Drawing.Size(200, 21);
            this.cmbDefaultView.TabIndex = 1;
            // 
            // chbDisplayThumbs
            // 
            this.chbDisplayThumbs.AutoSize = true;
            this.chbDisplayThumbs.Location = new System.Drawing.Point(15, 45);
            this.chbDisplayThumbs.Name = "chbDisplayThumbs";
            this.chbDisplayThumbs.Size = new System.Drawing.Size(330, 17);
            this.chbDisplayThumbs.TabIndex = 2;
            this.chbDisplayThumbs.Text = "Read thumbnails from the cover files";
            // 
            // chbDisplayTitleFileExists
            // 
            this.chbDisplayTitleFileExists.AutoSize = true;
            this.chbDisplayTitleFileExists.Location = new System.Drawing.Point(15, 70);
            this.chbDisplayTitleFileExists.Name = "chbDisplayTitleFileExists";
            this.chbDisplayTitleFileExists.Size = new System.Drawing.Size(260, 17);
            this.chbDisplayTitleFileExists.TabIndex = 3;
            this.chbDisplayTitleFileExists.Text = "Colour the titles whose file is missing";
            // 
            // btnTitleColor
            // 
            this.btnTitleColor.Location = new System.Drawing.Point(290, 66);
            this.btnTitleColor.Name = "btnTitleColor";
            this.btnTitleColor.Size = new System.Drawing.Size(30, 23);
            this.btnTitleColor.TabIndex = 4;
            this.btnTitleColor.UseVisualStyleBackColor = false;
            this.btnTitleColor.Click += new System.EventHandler(this.btnTitleColor_Click);
            // 
            // chbUseRegex
            // 
            this.chbUseRegex.AutoSize = true;
            this.chbUseRegex.Location = new System.Drawing.Point(15, 95);
            this.chbUseRegex.Name = "chbUseRegex";
            this.chbUseRegex.Size = new System.Drawing.Size(330, 17);
            this.chbUseRegex.TabIndex = 5;
            this.chbUseRegex.Text = "Search with regular expressions";
            // 
            // gbTree
            // 
            this.gbTree.Controls.Add(this.chbShowLines);
            this.gbTree.Controls.Add(this.chbShowPlusMinus);
            this.gbTree.Controls.Add(this.chbShowRootLines);
            this.gbTree.Controls.Add(this.chbShowToolTip);
            this.gbTree.Location = new System.Drawing.Point(15, 125);
            this.gbTree.Name = "gbTree";
            this.gbTree.Size = new System.Drawing.Size(370, 120);
            this.gbTree.TabIndex = 6;
            this.gbTree.Text = "Catalogue tree";
            // 
            // chbShowLines
            // 
            this.chbShowLines.AutoSize = true;
            this.chbShowLines.Location = new System.Drawing.Point(15, 20);
            this.chbShowLines.Name = "chbShowLines";
            this.chbShowLines.Size = new System.Drawing.Size(330, 17);
            this.chbShowLines.TabIndex = 0;
            this.chbShowLines.Text = "Show lines";
            // 
            // chbShowPlusMinus
            // 
            this.chbShowPlusMinus.AutoSize = true;
            this.chbShowPlusMinus.Location = new System.Drawing.Point(15, 45);
            this.chbShowPlusMinus.Name = "chbShowPlusMinus";
            this.chbShowPlusMinus.Size = new System.Drawing.Size(330, 17);
            this.chbShowPlusMinus.TabIndex = 1;
            this.chbShowPlusMinus.Text = "Show plus and minus buttons";
            // 
            // chbShowRootLines
            // 
            this.chbShowRootLines.AutoSize = true;
            this.chbShowRootLines.Location = new System.Drawing.Point(15, 70);
            this.chbShowRootLines.Name = "chbShowRootLines";
            this.chbShowRootLines.Size = new System.Drawing.Size(330, 17);
            this.chbShowRootLines.TabIndex = 2;
            this.chbShowRootLines.Text = "Show root lines";
            // 
            // chbShowToolTip
            // 
            this.chbShowToolTip.AutoSize = true;
            this.chbShowToolTip.Location = new System.Drawing.Point(15, 95);
            this.chbShowToolTip.Name = "chbShowToolTip";
            this.chbShowToolTip.Size = new System.Drawing.Size(330, 17);
            this.chbShowToolTip.TabIndex = 3;
            this.chbShowToolTip.Text = "Show tooltips";
            // 
            // tpBackup
            // 
            this.tpBackup.Controls.Add(this.lblBackup);
            this.tpBackup.Controls.Add(this.txtBackup);
            this.tpBackup.Controls.Add(this.btnBackup);
            this.tpBackup.Controls.Add(this.chbAddTimeBackup);
            this.tpBackup.Name = "tpBackup";
            this.tpBackup.Padding = new System.Windows.Forms.Padding(3);
            this.tpBackup.Text = "Backup";
            this.tpBackup.UseVisualStyleBackColor = true;
            // 
            // lblBackup
            // 
            this.lblBackup.AutoSize = true;
            this.lblBackup.Location = new System.Drawing.Point(15, 18);
            this.lblBackup.Name = "lblBackup";
            this.lblBackup.TabIndex = 0;
            this.lblBackup.Text = "Backup folder:";
            // 
            // txtBackup
            // 
            this.txtBackup.Location = new System.Drawing.Point(15, 38);
            this.txtBackup.Name = "txtBackup";
            this.txtBackup.Size = new System.Drawing.Size(330, 20);
            this.txtBackup.TabIndex = 1;
            // 
            // btnBackup
            // 
            this.btnBackup.Location = new System.Drawing.Point(350, 36);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(30, 23);
            this.btnBackup.TabIndex = 2;
            this.btnBackup.Text = "...";
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // chbAddTimeBackup
            // 
            this.chbAddTimeBackup.AutoSize = true;
            this.chbAddTimeBackup.Location = new System.Drawing.Point(15, 70);
            this.chbAddTimeBackup.Name = "chbAddTimeBackup";
            this.chbAddTimeBackup.Size = new System.Drawing.Size(330, 17);
            this.chbAddTimeBackup.TabIndex = 3;
            this.chbAddTimeBackup.Text = "Add the date to the backup file name";
            // 
            // tpArch
            // 
            this.tpArch.Controls.Add(this.rbNone);
            this.tpArch.Controls.Add(this.rbRar);
            this.tpArch.Controls.Add(this.txtRarPath);
            this.tpArch.Controls.Add(this.btnRarPath);
            this.tpArch.Controls.Add(this.rbZip);
            this.tpArch.Controls.Add(this.txtZipPath);
            this.tpArch.Controls.Add(this.btnZipPath);
            this.tpArch.Controls.Add(this.rbAce);
            this.tpArch.Controls.Add(this.txtAcePath);
            this.tpArch.Controls.Add(this.btnAcePath);
            this.tpArch.Controls.Add(this.rb7z);
            this.tpArch.Controls.Add(this.txt7zPath);
            this.tpArch.Controls.Add(this.btn7zPath);
            this.tpArch.Controls.Add(this.rbArj);
            this.tpArch.Controls.Add(this.txtArjPath);
            this.tpArch.Controls.Add(this.btnArjPath);
            this.tpArch.Controls.Add(this.rbLha);
            this.tpArch.Controls.Add(this.txtLhaPath);
            this.tpArch.Controls.Add(this.btnLhaPath);
            this.tpArch.Controls.Add(this.chbArchSame);
            this.tpArch.Name = "tpArch";
            this.tpArch.Padding = new System.Windows.Forms.Padding(3);
            this.tpArch.Text = "Archivers";
            this.tpArch.UseVisualStyleBackColor = true;
            // 
            // rbNone
            // 
            this.rbNone.AutoSize = true;
            this.rbNone.Location = new System.Drawing.Point(15, 15);
            this.rbNone.Name = "rbNone";
            this.rbNone.Size = new System.Drawing.Size(70, 17);
            this.rbNone.TabIndex = 0;
            this.rbNone.TabStop = true;
            this.rbNone.Text = "None";
            this.rbNone.UseVisualStyleBackColor = true;
            // 
            // rbRar
            // 
            this.rbRar.AutoSize = true;
            this.rbRar.Location = new System.Drawing.Point(15, 44);
            this.rbRar.Name = "rbRar";
            this.rbRar.Size = new System.Drawing.Size(70, 17);
            this.rbRar.TabIndex = 1;
            this.rbRar.TabStop = true;
            this.rbRar.Text = "RAR";
            this.rbRar.UseVisualStyleBackColor = true;
            // 
            // txtRarPath
            // 
            this.txtRarPath.Location = new System.Drawing.Point(90, 42);
            this.txtRarPath.Name = "txtRarPath";
            this.txtRarPath.Size = new System.Drawing.Size(255, 20);
            this.txtRarPath.TabIndex = 2;
            // 
            // btnRarPath
            // 
            this.btnRarPath.Location = new System.Drawing.Point(350, 40);
            this.btnRarPath.Name = "btnRarPath";
            this.btnRarPath.Size = new System.Drawing.Size(30, 23);
            this.btnRarPath.TabIndex = 3;
            this.btnRarPath.Tag = "txtRarPath";
            this.btnRarPath.Text = "...";
            this.btnRarPath.UseVisualStyleBackColor = true;
            this.btnRarPath.Click += new System.EventHandler(this.btnArchPath_Click);
            // 
            // rbZip
            // 
            this.rbZip.AutoSize = true;
            this.rbZip.Location = new System.Drawing.Point(15, 72);
            this.rbZip.Name = "rbZip";
            this.rbZip.Size = new System.Drawing.Size(70, 17);
            this.rbZip.TabIndex = 4;
            this.rbZip.TabStop = true;
            this.rbZip.Text = "ZIP";
            this.rbZip.UseVisualStyleBackColor = true;
            // 
            // txtZipPath
            // 
            this.txtZipPath.Location = new System.Drawing.Point(90, 70);
            this.txtZipPath.Name = "txtZipPath";
            this.txtZipPath.Size = new System.Drawing.Size(255, 20);
            this.txtZipPath.TabIndex = 5;
            // 
            // btnZipPath
            // 
            this.btnZipPath.Location = new System.Drawing.Point(350, 68);
            this.btnZipPath.Name = "btnZipPath";
            this.btnZipPath.Size = new System.Drawing.Size(30, 23);
            this.btnZipPath.TabIndex = 6;
            this.btnZipPath.Tag = "txtZipPath";
            this.btnZipPath.Text = "...";
            this.btnZipPath.UseVisualStyleBackColor = true;
            this.btnZipPath.Click += new System.EventHandler(this.btnArchPath_Click);
            // 
            // rbAce
            // 
            this.rbAce.AutoSize = true;
            this.rbAce.Location = new System.Drawing.Point(15, 100);
            this.rbAce.Name = "rbAce";
            this.rbAce.Size = new System.Drawing.Size(70, 17);
            this.rbAce.TabIndex = 7;
            this.rbAce.TabStop = true;
            this.rbAce.Text = "ACE";
            this.rbAce.UseVisualStyleBackColor = true;
            // 
            // txtAcePath
            // 
            this.txtAcePath.Location = new System.Drawing.Point(90, 98);
            this.txtAcePath.Name = "txtAcePath";
            this.txtAcePath.Size = new System.Drawing.Size(255, 20);
            this.txtAcePath.TabIndex = 8;
            // 
            // btnAcePath
            // 
            this.btnAcePath.Location = new System.Drawing.Point(350, 96);
            this.btnAcePath.Name = "btnAcePath";
            this.btnAcePath.Size = new System.Drawing.Size(30, 23);
            this.btnAcePath.TabIndex = 9;
            this.btnAcePath.Tag = "txtAcePath";
            this.btnAcePath.Text = "...";
            this.btnAcePath.UseVisualStyleBackColor = true;
            this.btnAcePath.Click += new System.EventHandler(this.btnArchPath_Click);
            // 
            // rb7z
            // 
            this.rb7z.AutoSize = true;
            this.rb7z.Location = new System.Drawing.Point(15, 128);
            this.rb7z.Name = "rb7z";
            this.rb7z.Size = new System.Drawing.Size(70, 17);
            this.rb7z.TabIndex = 10;
            this.rb7z.TabStop = true;
            this.rb7z.Text = "7-Zip";
            this.rb7z.UseVisualStyleBackColor = true;
            // 
            // txt7zPath
            // 
            this.txt7zPath.Location = new System.Drawing.Point(90, 126);
            this.txt7zPath.Name = "txt7zPath";
            this.txt7zPath.Size = new System.Drawing.Size(255, 20);
            this.txt7zPath.TabIndex = 11;
            // 
            // btn7zPath
            // 
            this.btn7zPath.Location = new System.Drawing.Point(350, 124);
            this.btn7zPath.Name = "btn7zPath";
            this.btn7zPath.Size = new System.Drawing.Size(30, 23);
            this.btn7zPath.TabIndex = 12;
            this.btn7zPath.Tag = "txt7zPath";
            this.btn7zPath.Text = "...";
            this.btn7zPath.UseVisualStyleBackColor = true;
            this.btn7zPath.Click += new System.EventHandler(this.btnArchPath_Click);
            // 
            // rbArj
            // 
            this.rbArj.AutoSize = true;
            this.rbArj.Location = new System.Drawing.Point(15, 156);
            this.rbArj.Name = "rbArj";
            this.rbArj.Size = new System.Drawing.Size(70, 17);
            this.rbArj.TabIndex = 13;
            this.rbArj.TabStop = true;
            this.rbArj.Text = "ARJ";
            this.rbArj.UseVisualStyleBackColor = true;
            // 
            // txtArjPath
            // 
            this.txtArjPath.Location = new System.Drawing.Point(90, 154);
            this.txtArjPath.Name = "txtArjPath";
            this.txtArjPath.Size = new System.Drawing.Size(255, 20);
            this.txtArjPath.TabIndex = 14;
            // 
            // btnArjPath
            // 
            this.btnArjPath.Location = new System.Drawing.Point(350, 152);
            this.btnArjPath.Name = "btnArjPath";
            this.btnArjPath.Size = new System.Drawing.Size(30, 23);
            this.btnArjPath.TabIndex = 15;
            this.btnArjPath.Tag = "txtArjPath";
            this.btnArjPath.Text = "...";
            this.btnArjPath.UseVisualStyleBackColor = true;
            this.btnArjPath.Click += new System.EventHandler(this.btnArchPath_Click);
            // 
            // rbLha
            // 
            this.rbLha.AutoSize = true;
            this.rbLha.Location = new System.Drawing.Point(15, 184);
            this.rbLha.Name = "rbLha";
            this.rbLha.Size = new System.Drawing.Size(70, 17);
            this.rbLha.TabIndex = 16;
            this.rbLha.TabStop = true;
            this.rbLha.Text = "LHA";
            this.rbLha.UseVisualStyleBackColor = true;
            // 
            // txtLhaPath
            // 
            this.txtLhaPath.Location = new System.Drawing.Point(90, 182);
            this.txtLhaPath.Name = "txtLhaPath";
            this.txtLhaPath.Size = new System.Drawing.Size(255, 20);
            this.txtLhaPath.TabIndex = 17;
            // 
            // btnLhaPath
            // 
            this.btnLhaPath.Location = new System.Drawing.Point(350, 180);
            this.btnLhaPath.Name = "btnLhaPath";
            this.btnLhaPath.Size = new System.Drawing.Size(30, 23);
            this.btnLhaPath.TabIndex = 18;
            this.btnLhaPath.Tag = "txtLhaPath";
            this.btnLhaPath.Text = "...";
            this.btnLhaPath.UseVisualStyleBackColor = true;
            this.btnLhaPath.Click += new System.EventHandler(this.btnArchPath_Click);
            // 
            // chbArchSame
            // 
            this.chbArchSame.AutoSize = true;
            this.chbArchSame.Location = new System.Drawing.Point(15, 218);
            this.chbArchSame.Name = "chbArchSame";
            this.chbArchSame.Size = new System.Drawing.Size(330, 17);
            this.chbArchSame.TabIndex = 19;
            this.chbArchSame.Text = "Put the archive beside the book file";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(236, 322);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 27);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(332, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 27);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ProgProperties
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(434, 361);
            this.Controls.Add(this.tcOptions);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgProperties";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.tpArch.ResumeLayout(false);
            this.tpArch.PerformLayout();
            this.tpBackup.ResumeLayout(false);
            this.tpBackup.PerformLayout();
            this.gbTree.ResumeLayout(false);
            this.gbTree.PerformLayout();
            this.tpView.ResumeLayout(false);
            this.tpView.PerformLayout();
            this.tpStart.ResumeLayout(false);
            this.tpStart.PerformLayout();
            this.tcOptions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
