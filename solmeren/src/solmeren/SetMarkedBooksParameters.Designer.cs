namespace solmeren
{
    partial class SetMarkedBooksParameters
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
            this.gbParameters = new System.Windows.Forms.GroupBox();
            this.chbGenre = new System.Windows.Forms.CheckBox();
            this.cmbGenre = new System.Windows.Forms.ComboBox();
            this.chbPublisher = new System.Windows.Forms.CheckBox();
            this.cmbPublisher = new System.Windows.Forms.ComboBox();
            this.chbSeries = new System.Windows.Forms.CheckBox();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.chbLanguage = new System.Windows.Forms.CheckBox();
            this.txtLanguage = new System.Windows.Forms.TextBox();
            this.chbDate = new System.Windows.Forms.CheckBox();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbParameters
            // 
            this.gbParameters.Controls.Add(this.chbGenre);
            this.gbParameters.Controls.Add(this.cmbGenre);
            this.gbParameters.Controls.Add(this.chbPublisher);
            this.gbParameters.Controls.Add(this.cmbPublisher);
            this.gbParameters.Controls.Add(this.chbSeries);
            this.gbParameters.Controls.Add(this.cmbSeries);
            this.gbParameters.Controls.Add(this.chbLanguage);
            this.gbParameters.Controls.Add(this.txtLanguage);
            this.gbParameters.Controls.Add(this.chbDate);
            this.gbParameters.Controls.Add(this.dtpDate);
            this.gbParameters.Location = new System.Drawing.Point(12, 12);
            this.gbParameters.Name = "gbParameters";
            this.gbParameters.Size = new System.Drawing.Size(414, 180);
            this.gbParameters.TabIndex = 0;
            this.gbParameters.TabStop = false;
            // 
            // chbGenre
            // 
            this.chbGenre.Location = new System.Drawing.Point(12, 24);
            this.chbGenre.Name = "chbGenre";
            this.chbGenre.Size = new System.Drawing.Size(130, 21);
            this.chbGenre.TabIndex = 0;
            this.chbGenre.UseVisualStyleBackColor = true;
            this.chbGenre.CheckedChanged += new System.EventHandler(this.chb_CheckedChanged);
            // 
            // cmbGenre
            // 
            this.cmbGenre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGenre.FormattingEnabled = true;
            this.cmbGenre.Enabled = false;
            this.cmbGenre.Location = new System.Drawing.Point(150, 24);
            this.cmbGenre.Name = "cmbGenre";
            this.cmbGenre.Size = new System.Drawing.Size(250, 21);
            this.cmbGenre.TabIndex = 1;
            // 
            // chbPublisher
            // 
            this.chbPublisher.Location = new System.Drawing.Point(12, 54);
            this.chbPublisher.Name = "chbPublisher";
            this.chbPublisher.Size = new System.Drawing.Size(130, 21);
            this.chbPublisher.TabIndex = 2;
            this.chbPublisher.UseVisualStyleBackColor = true;
            this.chbPublisher.CheckedChanged += new System.EventHandler(this.chb_CheckedChanged);
            // 
            // cmbPublisher
            // 
            this.cmbPublisher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPublisher.FormattingEnabled = true;
            this.cmbPublisher.Enabled = false;
            this.cmbPublisher.Location = new System.Drawing.Point(150, 54);
            this.cmbPublisher.Name = "cmbPublisher";
            this.cmbPublisher.Size = new System.Drawing.Size(250, 21);
            this.cmbPublisher.TabIndex = 3;
            // 
            // chbSeries
            // 
            this.chbSeries.Location = new System.Drawing.Point(12, 84);
            this.chbSeries.Name = "chbSeries";
            this.chbSeries.Size = new System.Drawing.Size(130, 21);
            this.chbSeries.TabIndex = 4;
            this.chbSeries.UseVisualStyleBackColor = true;
            this.chbSeries.CheckedChanged += new System.EventHandler(this.chb_CheckedChanged);
            // 
            // cmbSeries
            // 
            this.cmbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeries.FormattingEnabled = true;
            this.cmbSeries.Enabled = false;
            this.cmbSeries.Location = new System.Drawing.Point(150, 84);
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(250, 21);
            this.cmbSeries.TabIndex = 5;
            // 
            // chbLanguage
            // 
            this.chbLanguage.Location = new System.Drawing.Point(12, 114);
            this.chbLanguage.Name = "chbLanguage";
            this.chbLanguage.Size = new System.Drawing.Size(130, 21);
            this.chbLanguage.TabIndex = 6;
            this.chbLanguage.Text = "Language";
            this.chbLanguage.UseVisualStyleBackColor = true;
            this.chbLanguage.CheckedChanged += new System.EventHandler(this.chb_CheckedChanged);
            // 
            // txtLanguage
            // 
            this.txtLanguage.Enabled = false;
            this.txtLanguage.Location = new System.Drawing.Point(150, 114);
            this.txtLanguage.Name = "txtLanguage";
            this.txtLanguage.Size = new System.Drawing.Size(250, 21);
            this.txtLanguage.TabIndex = 7;
            // 
            // chbDate
            // 
            this.chbDate.Location = new System.Drawing.Point(12, 144);
            this.chbDate.Name = "chbDate";
            this.chbDate.Size = new System.Drawing.Size(130, 21);
            this.chbDate.TabIndex = 8;
            this.chbDate.UseVisualStyleBackColor = true;
            this.chbDate.CheckedChanged += new System.EventHandler(this.chb_CheckedChanged);
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Enabled = false;
            this.dtpDate.Location = new System.Drawing.Point(150, 144);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(250, 21);
            this.dtpDate.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(270, 202);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(351, 202);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SetMarkedBooksParameters
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(438, 237);
            this.Controls.Add(this.gbParameters);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetMarkedBooksParameters";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.gbParameters.ResumeLayout(false);
            this.gbParameters.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbParameters;
        private System.Windows.Forms.CheckBox chbGenre;
        private System.Windows.Forms.ComboBox cmbGenre;
        private System.Windows.Forms.CheckBox chbPublisher;
        private System.Windows.Forms.ComboBox cmbPublisher;
        private System.Windows.Forms.CheckBox chbSeries;
        private System.Windows.Forms.ComboBox cmbSeries;
        private System.Windows.Forms.CheckBox chbLanguage;
        private System.Windows.Forms.TextBox txtLanguage;
        private System.Windows.Forms.CheckBox chbDate;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
