namespace solmeren
{
    partial class RenameFile
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblBefore;
        private System.Windows.Forms.TextBox txtBefore;
        private System.Windows.Forms.Label lblAfter;
        public System.Windows.Forms.TextBox txtAfter;
        private System.Windows.Forms.Button btnAsFile;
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
            this.lblBefore = new System.Windows.Forms.Label();
            this.txtBefore = new System.Windows.Forms.TextBox();
            this.lblAfter = new System.Windows.Forms.Label();
            this.txtAfter = new System.Windows.Forms.TextBox();
            this.btnAsFile = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBefore
            // 
            this.lblBefore.Location = new System.Drawing.Point(12, 15);
            this.lblBefore.Name = "lblBefore";
            this.lblBefore.Size = new System.Drawing.Size(80, 15);
            this.lblBefore.Text = "Name";
            // 
            // txtBefore
            // 
            this.txtBefore.Location = new System.Drawing.Point(96, 12);
            this.txtBefore.Name = "txtBefore";
            this.txtBefore.ReadOnly = true;
            this.txtBefore.Size = new System.Drawing.Size(300, 20);
            // 
            // lblAfter
            // 
            this.lblAfter.Location = new System.Drawing.Point(12, 45);
            this.lblAfter.Name = "lblAfter";
            this.lblAfter.Size = new System.Drawing.Size(80, 15);
            this.lblAfter.Text = "New name";
            // 
            // txtAfter
            // 
            this.txtAfter.Location = new System.Drawing.Point(96, 42);
            this.txtAfter.Name = "txtAfter";
            this.txtAfter.Size = new System.Drawing.Size(300, 20);
            this.txtAfter.TextChanged += new System.EventHandler(this.txtAfter_TextChanged);
            // 
            // btnAsFile
            // 
            this.btnAsFile.Location = new System.Drawing.Point(96, 72);
            this.btnAsFile.Name = "btnAsFile";
            this.btnAsFile.Size = new System.Drawing.Size(150, 24);
            this.btnAsFile.Text = "As the book file";
            this.btnAsFile.UseVisualStyleBackColor = true;
            this.btnAsFile.Click += new System.EventHandler(this.btnAsFile_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(236, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 24);
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(321, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // RenameFile
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(410, 146);
            this.Controls.Add(this.lblBefore);
            this.Controls.Add(this.txtBefore);
            this.Controls.Add(this.lblAfter);
            this.Controls.Add(this.txtAfter);
            this.Controls.Add(this.btnAsFile);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RenameFile";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rename";
            this.Load += new System.EventHandler(this.RenameFile_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
