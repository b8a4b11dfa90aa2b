namespace solmeren
{
    partial class SearchOptionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.BindingSource bs;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmUse;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSite;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmLib;
        private System.Windows.Forms.Label lblSearchFirst;
        public System.Windows.Forms.ComboBox cmbSearchFirst;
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
            this.components = new System.ComponentModel.Container();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.bs = new System.Windows.Forms.BindingSource(this.components);
            this.clmUse = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clmSite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmLib = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblSearchFirst = new System.Windows.Forms.Label();
            this.cmbSearchFirst = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv.AutoGenerateColumns = false;
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmUse,
            this.clmSite,
            this.clmLib});
            this.dgv.DataSource = this.bs;
            this.dgv.Location = new System.Drawing.Point(12, 12);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(360, 150);
            this.dgv.TabIndex = 0;
            // 
            // clmUse
            // 
            this.clmUse.DataPropertyName = "Use";
            this.clmUse.FillWeight = 20F;
            this.clmUse.HeaderText = "Use";
            this.clmUse.Name = "clmUse";
            // 
            // clmSite
            // 
            this.clmSite.DataPropertyName = "Site";
            this.clmSite.HeaderText = "Site";
            this.clmSite.Name = "clmSite";
            this.clmSite.ReadOnly = true;
            // 
            // clmLib
            // 
            this.clmLib.DataPropertyName = "Lib";
            this.clmLib.FillWeight = 60F;
            this.clmLib.HeaderText = "Lib";
            this.clmLib.Name = "clmLib";
            this.clmLib.ReadOnly = true;
            // 
            // lblSearchFirst
            // 
            this.lblSearchFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSearchFirst.AutoSize = true;
            this.lblSearchFirst.Location = new System.Drawing.Point(12, 175);
            this.lblSearchFirst.Name = "lblSearchFirst";
            this.lblSearchFirst.Size = new System.Drawing.Size(70, 13);
            this.lblSearchFirst.TabIndex = 1;
            this.lblSearchFirst.Text = "Search first:";
            // 
            // cmbSearchFirst
            // 
            this.cmbSearchFirst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSearchFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchFirst.Enabled = false;
            this.cmbSearchFirst.Location = new System.Drawing.Point(100, 172);
            this.cmbSearchFirst.Name = "cmbSearchFirst";
            this.cmbSearchFirst.Size = new System.Drawing.Size(272, 21);
            this.cmbSearchFirst.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(216, 206);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 206);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SearchOptionForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 241);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.lblSearchFirst);
            this.Controls.Add(this.cmbSearchFirst);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "SearchOptionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Query Internet Options";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SearchOptionForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
