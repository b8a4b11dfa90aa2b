namespace solmeren
{
    partial class CustomPicBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelCaption;
        public System.Windows.Forms.PictureBox pbIcon;
        public System.Windows.Forms.Label pbName;
        public System.Windows.Forms.PictureBox PanelPictureBox;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelCaption = new System.Windows.Forms.Panel();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.pbName = new System.Windows.Forms.Label();
            this.PanelPictureBox = new System.Windows.Forms.PictureBox();
            this.panelCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // panelCaption
            // 
            this.panelCaption.BackColor = System.Drawing.Color.Transparent;
            this.panelCaption.Controls.Add(this.pbName);
            this.panelCaption.Controls.Add(this.pbIcon);
            this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCaption.Location = new System.Drawing.Point(0, 0);
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(150, 22);
            this.panelCaption.TabIndex = 0;
            // 
            // pbIcon
            // 
            this.pbIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbIcon.Location = new System.Drawing.Point(0, 0);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(22, 22);
            this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbIcon.TabIndex = 0;
            this.pbIcon.TabStop = false;
            // 
            // pbName
            // 
            this.pbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbName.ForeColor = System.Drawing.Color.White;
            this.pbName.Location = new System.Drawing.Point(22, 0);
            this.pbName.Name = "pbName";
            this.pbName.Size = new System.Drawing.Size(128, 22);
            this.pbName.TabIndex = 1;
            this.pbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PanelPictureBox
            // 
            this.PanelPictureBox.BackColor = System.Drawing.SystemColors.Window;
            this.PanelPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelPictureBox.Location = new System.Drawing.Point(0, 22);
            this.PanelPictureBox.Name = "PanelPictureBox";
            this.PanelPictureBox.Size = new System.Drawing.Size(150, 128);
            this.PanelPictureBox.TabIndex = 1;
            this.PanelPictureBox.TabStop = false;
            // 
            // CustomPicBox
            // 
            this.Controls.Add(this.PanelPictureBox);
            this.Controls.Add(this.panelCaption);
            this.Name = "CustomPicBox";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(150, 150);
            this.panelCaption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
