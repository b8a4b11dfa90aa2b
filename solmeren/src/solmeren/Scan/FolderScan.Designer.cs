namespace solmeren.Scan
{
    partial class FolderScan
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Button btnSelectFolder;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chbIncludeSubDirectory;
        private System.Windows.Forms.CheckBox chbPdf;
        private System.Windows.Forms.CheckBox chbChm;
        private System.Windows.Forms.Label lblCurrent;
        private System.Windows.Forms.Button btnScan;
        public System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.BackgroundWorker bw;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnSelectFolder = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chbIncludeSubDirectory = new System.Windows.Forms.CheckBox();
            this.chbPdf = new System.Windows.Forms.CheckBox();
            this.chbChm = new System.Windows.Forms.CheckBox();
            this.lblCurrent = new System.Windows.Forms.Label();
            this.btnScan = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.bw = new System.ComponentModel.BackgroundWorker();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtFolder);
            this.panel1.Controls.Add(this.btnSelectFolder);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.lblCurrent);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(428, 196);
            this.panel1.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(72, 106, 132);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.label3.Size = new System.Drawing.Size(424, 30);
            this.label3.TabIndex = 0;
            this.label3.Text = "Adds the book files of a folder that the catalogue does not hold yet";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Folder:";
            // 
            // txtFolder
            // 
            this.txtFolder.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::solmeren.Properties.Settings.Default, "strFBDPathScan", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtFolder.Location = new System.Drawing.Point(12, 58);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.ReadOnly = true;
            this.txtFolder.Size = new System.Drawing.Size(326, 20);
            this.txtFolder.TabIndex = 2;
            this.txtFolder.Text = global::solmeren.Properties.Settings.Default.strFBDPathScan;
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.Location = new System.Drawing.Point(344, 56);
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Size = new System.Drawing.Size(72, 24);
            this.btnSelectFolder.TabIndex = 3;
            this.btnSelectFolder.Text = "Browse...";
            this.btnSelectFolder.UseVisualStyleBackColor = true;
            this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chbIncludeSubDirectory);
            this.groupBox1.Controls.Add(this.chbPdf);
            this.groupBox1.Controls.Add(this.chbChm);
            this.groupBox1.Location = new System.Drawing.Point(12, 88);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(404, 70);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Options";
            // 
            // chbIncludeSubDirectory
            // 
            this.chbIncludeSubDirectory.AutoSize = true;
            this.chbIncludeSubDirectory.Location = new System.Drawing.Point(12, 20);
            this.chbIncludeSubDirectory.Name = "chbIncludeSubDirectory";
            this.chbIncludeSubDirectory.Size = new System.Drawing.Size(112, 17);
            this.chbIncludeSubDirectory.TabIndex = 0;
            this.chbIncludeSubDirectory.Text = "Include subfolders";
            this.chbIncludeSubDirectory.UseVisualStyleBackColor = true;
            // 
            // chbPdf
            // 
            this.chbPdf.AutoSize = true;
            this.chbPdf.Checked = true;
            this.chbPdf.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbPdf.Location = new System.Drawing.Point(12, 43);
            this.chbPdf.Name = "chbPdf";
            this.chbPdf.Size = new System.Drawing.Size(72, 17);
            this.chbPdf.TabIndex = 1;
            this.chbPdf.Text = StringResources.FolderScan_pdf;
            this.chbPdf.UseVisualStyleBackColor = true;
            // 
            // chbChm
            // 
            this.chbChm.AutoSize = true;
            this.chbChm.Checked = true;
            this.chbChm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbChm.Location = new System.Drawing.Point(160, 43);
            this.chbChm.Name = "chbChm";
            this.chbChm.Size = new System.Drawing.Size(74, 17);
            this.chbChm.TabIndex = 2;
            this.chbChm.Text = StringResources.FolderScan_chm;
            this.chbChm.UseVisualStyleBackColor = true;
            // 
            // lblCurrent
            // 
            this.lblCurrent.AutoEllipsis = true;
            this.lblCurrent.Location = new System.Drawing.Point(12, 166);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(404, 20);
            this.lblCurrent.TabIndex = 5;
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(268, 214);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(80, 26);
            this.btnScan.TabIndex = 1;
            this.btnScan.Text = "Start Scan";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(356, 214);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // bw
            // 
            this.bw.WorkerReportsProgress = true;
            this.bw.WorkerSupportsCancellation = true;
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bw_ProgressChanged);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // FolderScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(444, 250);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FolderScan";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringResources.FolderScan_Text;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
