namespace solmeren.Scan
{
    partial class ScanFileManual
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbFoundFile;
        private System.Windows.Forms.GroupBox gbDataBase;
        public System.Windows.Forms.PictureBox pbFoundFile;
        public System.Windows.Forms.Label lblFilePath;
        public System.Windows.Forms.Label lblFileAtributes;
        public System.Windows.Forms.Label lblTitleBook;
        public System.Windows.Forms.PictureBox pbDataBase;
        public System.Windows.Forms.Label lblPath;
        public System.Windows.Forms.Label lblDataBaseAtributes;
        public System.Windows.Forms.CheckBox chbExists;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAbort;
        private System.Windows.Forms.Button btnIgnore;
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
            this.gbFoundFile = new System.Windows.Forms.GroupBox();
            this.pbFoundFile = new System.Windows.Forms.PictureBox();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.lblFileAtributes = new System.Windows.Forms.Label();
            this.gbDataBase = new System.Windows.Forms.GroupBox();
            this.lblTitleBook = new System.Windows.Forms.Label();
            this.pbDataBase = new System.Windows.Forms.PictureBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.lblDataBaseAtributes = new System.Windows.Forms.Label();
            this.chbExists = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAbort = new System.Windows.Forms.Button();
            this.btnIgnore = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbFoundFile.SuspendLayout();
            this.gbDataBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFoundFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDataBase)).BeginInit();
            this.SuspendLayout();
            // 
            // gbFoundFile
            // 
            this.gbFoundFile.Controls.Add(this.pbFoundFile);
            this.gbFoundFile.Controls.Add(this.lblFilePath);
            this.gbFoundFile.Controls.Add(this.lblFileAtributes);
            this.gbFoundFile.Location = new System.Drawing.Point(12, 12);
            this.gbFoundFile.Name = "gbFoundFile";
            this.gbFoundFile.Size = new System.Drawing.Size(262, 256);
            this.gbFoundFile.TabIndex = 0;
            this.gbFoundFile.TabStop = false;
            this.gbFoundFile.Text = "Found file";
            // 
            // pbFoundFile
            // 
            this.pbFoundFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbFoundFile.Location = new System.Drawing.Point(10, 52);
            this.pbFoundFile.Name = "pbFoundFile";
            this.pbFoundFile.Size = new System.Drawing.Size(242, 120);
            this.pbFoundFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbFoundFile.TabIndex = 0;
            this.pbFoundFile.TabStop = false;
            // 
            // lblFilePath
            // 
            this.lblFilePath.AutoEllipsis = true;
            this.lblFilePath.Location = new System.Drawing.Point(10, 180);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(242, 42);
            this.lblFilePath.TabIndex = 1;
            // 
            // lblFileAtributes
            // 
            this.lblFileAtributes.AutoEllipsis = true;
            this.lblFileAtributes.Location = new System.Drawing.Point(10, 226);
            this.lblFileAtributes.Name = "lblFileAtributes";
            this.lblFileAtributes.Size = new System.Drawing.Size(242, 20);
            this.lblFileAtributes.TabIndex = 2;
            // 
            // gbDataBase
            // 
            this.gbDataBase.Controls.Add(this.lblTitleBook);
            this.gbDataBase.Controls.Add(this.pbDataBase);
            this.gbDataBase.Controls.Add(this.lblPath);
            this.gbDataBase.Controls.Add(this.lblDataBaseAtributes);
            this.gbDataBase.Controls.Add(this.chbExists);
            this.gbDataBase.Location = new System.Drawing.Point(286, 12);
            this.gbDataBase.Name = "gbDataBase";
            this.gbDataBase.Size = new System.Drawing.Size(262, 256);
            this.gbDataBase.TabIndex = 1;
            this.gbDataBase.TabStop = false;
            this.gbDataBase.Text = "In the catalogue";
            // 
            // lblTitleBook
            // 
            this.lblTitleBook.AutoEllipsis = true;
            this.lblTitleBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTitleBook.Location = new System.Drawing.Point(10, 20);
            this.lblTitleBook.Name = "lblTitleBook";
            this.lblTitleBook.Size = new System.Drawing.Size(242, 28);
            this.lblTitleBook.TabIndex = 0;
            // 
            // pbDataBase
            // 
            this.pbDataBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbDataBase.Location = new System.Drawing.Point(10, 52);
            this.pbDataBase.Name = "pbDataBase";
            this.pbDataBase.Size = new System.Drawing.Size(242, 120);
            this.pbDataBase.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbDataBase.TabIndex = 1;
            this.pbDataBase.TabStop = false;
            // 
            // lblPath
            // 
            this.lblPath.AutoEllipsis = true;
            this.lblPath.Location = new System.Drawing.Point(10, 180);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(242, 42);
            this.lblPath.TabIndex = 2;
            // 
            // lblDataBaseAtributes
            // 
            this.lblDataBaseAtributes.AutoEllipsis = true;
            this.lblDataBaseAtributes.Location = new System.Drawing.Point(10, 226);
            this.lblDataBaseAtributes.Name = "lblDataBaseAtributes";
            this.lblDataBaseAtributes.Size = new System.Drawing.Size(140, 20);
            this.lblDataBaseAtributes.TabIndex = 3;
            // 
            // chbExists
            // 
            this.chbExists.AutoCheck = false;
            this.chbExists.AutoSize = true;
            this.chbExists.Location = new System.Drawing.Point(160, 225);
            this.chbExists.Name = "chbExists";
            this.chbExists.Size = new System.Drawing.Size(76, 17);
            this.chbExists.TabIndex = 4;
            this.chbExists.Text = "File exists";
            this.chbExists.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(12, 280);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(128, 26);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Use this file";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnAbort
            // 
            this.btnAbort.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btnAbort.Location = new System.Drawing.Point(148, 280);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(128, 26);
            this.btnAbort.TabIndex = 3;
            this.btnAbort.Text = "Use, stop asking";
            this.btnAbort.UseVisualStyleBackColor = true;
            // 
            // btnIgnore
            // 
            this.btnIgnore.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.btnIgnore.Location = new System.Drawing.Point(284, 280);
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.Size = new System.Drawing.Size(128, 26);
            this.btnIgnore.TabIndex = 4;
            this.btnIgnore.Text = "Stop the scan";
            this.btnIgnore.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(420, 280);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(128, 26);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Skip";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ScanFileManual
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(560, 318);
            this.Controls.Add(this.gbFoundFile);
            this.Controls.Add(this.gbDataBase);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.btnIgnore);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScanFileManual";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Found a file of the catalogue";
            ((System.ComponentModel.ISupportInitialize)(this.pbFoundFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDataBase)).EndInit();
            this.gbFoundFile.ResumeLayout(false);
            this.gbDataBase.ResumeLayout(false);
            this.gbDataBase.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
