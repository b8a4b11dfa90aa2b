namespace solmeren
{
    partial class CopyMarkedBooks
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.gbOptions = new System.Windows.Forms.GroupBox();
            this.lblDest = new System.Windows.Forms.Label();
            this.txtDest = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.rbCopy = new System.Windows.Forms.RadioButton();
            this.rbMove = new System.Windows.Forms.RadioButton();
            this.chbCreateDir = new System.Windows.Forms.CheckBox();
            this.lblCurrent = new System.Windows.Forms.Label();
            this.pbFile = new System.Windows.Forms.ProgressBar();
            this.pbTotal = new System.Windows.Forms.ProgressBar();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.bw = new System.ComponentModel.BackgroundWorker();
            this.gbOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbOptions
            // 
            this.gbOptions.Controls.Add(this.lblDest);
            this.gbOptions.Controls.Add(this.txtDest);
            this.gbOptions.Controls.Add(this.btnBrowse);
            this.gbOptions.Controls.Add(this.rbCopy);
            this.gbOptions.Controls.Add(this.rbMove);
            this.gbOptions.Controls.Add(this.chbCreateDir);
            this.gbOptions.Location = new System.Drawing.Point(12, 6);
            this.gbOptions.Name = "gbOptions";
            this.gbOptions.Size = new System.Drawing.Size(436, 104);
            this.gbOptions.TabIndex = 0;
            this.gbOptions.TabStop = false;
            // 
            // lblDest
            // 
            this.lblDest.AutoSize = true;
            this.lblDest.Location = new System.Drawing.Point(9, 19);
            this.lblDest.Name = "lblDest";
            this.lblDest.Size = new System.Drawing.Size(0, 13);
            this.lblDest.TabIndex = 0;
            // 
            // txtDest
            // 
            this.txtDest.Location = new System.Drawing.Point(12, 38);
            this.txtDest.Name = "txtDest";
            this.txtDest.Size = new System.Drawing.Size(380, 20);
            this.txtDest.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(398, 36);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(28, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // rbCopy
            // 
            this.rbCopy.Checked = true;
            this.rbCopy.Location = new System.Drawing.Point(12, 70);
            this.rbCopy.Name = "rbCopy";
            this.rbCopy.Size = new System.Drawing.Size(110, 21);
            this.rbCopy.TabIndex = 3;
            this.rbCopy.TabStop = true;
            this.rbCopy.UseVisualStyleBackColor = true;
            this.rbCopy.CheckedChanged += new System.EventHandler(this.rbCopy_CheckedChanged);
            // 
            // rbMove
            // 
            this.rbMove.Location = new System.Drawing.Point(128, 70);
            this.rbMove.Name = "rbMove";
            this.rbMove.Size = new System.Drawing.Size(110, 21);
            this.rbMove.TabIndex = 4;
            this.rbMove.UseVisualStyleBackColor = true;
            // 
            // chbCreateDir
            // 
            this.chbCreateDir.Location = new System.Drawing.Point(244, 70);
            this.chbCreateDir.Name = "chbCreateDir";
            this.chbCreateDir.Size = new System.Drawing.Size(182, 21);
            this.chbCreateDir.TabIndex = 5;
            this.chbCreateDir.UseVisualStyleBackColor = true;
            // 
            // lblCurrent
            // 
            this.lblCurrent.AutoEllipsis = true;
            this.lblCurrent.Location = new System.Drawing.Point(12, 118);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(436, 32);
            this.lblCurrent.TabIndex = 1;
            // 
            // pbFile
            // 
            this.pbFile.Location = new System.Drawing.Point(12, 154);
            this.pbFile.Name = "pbFile";
            this.pbFile.Size = new System.Drawing.Size(436, 16);
            this.pbFile.TabIndex = 2;
            // 
            // pbTotal
            // 
            this.pbTotal.Location = new System.Drawing.Point(12, 176);
            this.pbTotal.Name = "pbTotal";
            this.pbTotal.Size = new System.Drawing.Size(436, 16);
            this.pbTotal.TabIndex = 3;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(292, 204);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 4;
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(373, 204);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // bw
            // 
            this.bw.WorkerSupportsCancellation = true;
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // CopyMarkedBooks
            // 
            this.AcceptButton = this.btnStart;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(460, 239);
            this.Controls.Add(this.gbOptions);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.pbFile);
            this.Controls.Add(this.pbTotal);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CopyMarkedBooks";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CopyMarkedBooks_FormClosing);
            this.gbOptions.ResumeLayout(false);
            this.gbOptions.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbOptions;
        private System.Windows.Forms.Label lblDest;
        private System.Windows.Forms.TextBox txtDest;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.RadioButton rbCopy;
        private System.Windows.Forms.RadioButton rbMove;
        private System.Windows.Forms.CheckBox chbCreateDir;
        private System.Windows.Forms.Label lblCurrent;
        private System.Windows.Forms.ProgressBar pbFile;
        private System.Windows.Forms.ProgressBar pbTotal;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnClose;
        private System.ComponentModel.BackgroundWorker bw;
    }
}
