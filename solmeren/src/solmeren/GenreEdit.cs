using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace solmeren
{
    /// <summary>
    /// Dialog that edits the current Genre row of bs: its name, about text, image and parent. A new
    /// row gets its Gen_Id from BaseAccess after it is saved.
    /// </summary>
    public class GenreEdit : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnCancel;
        public Button btnChangeImage;
        public Label lblabout;
        private Panel panel1;
        public TextBox txtGenreAbout;
        private Label lblName;
        public TextBox txtGenreName;
        public CustomPicBox iCovercust;
        private Button btnOK;
        private GroupBox groupBox1;
        public Label lblselect;
        public CheckBox chbRoot;
        public ComboBox cmbParentGenre;
        public Button btnResetImage;
        private ToolTip tt;
        public BindingSource bs;
        private bool _fnew;
        string name;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(GenreEdit));
            btnCancel = new Button();
            lblabout = new Label();
            panel1 = new Panel();
            btnResetImage = new Button();
            groupBox1 = new GroupBox();
            lblselect = new Label();
            chbRoot = new CheckBox();
            cmbParentGenre = new ComboBox();
            btnChangeImage = new Button();
            txtGenreAbout = new TextBox();
            lblName = new Label();
            txtGenreName = new TextBox();
            iCovercust = new CustomPicBox();
            btnOK = new Button();
            tt = new ToolTip(components);
            panel1.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();

            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;

            resources.ApplyResources(lblabout, "lblabout");
            lblabout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(106)))), ((int)(((byte)(132)))));
            lblabout.ForeColor = System.Drawing.Color.White;
            lblabout.Name = "lblabout";

            panel1.BorderStyle = BorderStyle.Fixed3D;
            panel1.Controls.Add(btnResetImage);
            panel1.Controls.Add(groupBox1);
            panel1.Controls.Add(btnChangeImage);
            panel1.Controls.Add(lblabout);
            panel1.Controls.Add(txtGenreAbout);
            panel1.Controls.Add(lblName);
            panel1.Controls.Add(txtGenreName);
            panel1.Controls.Add(iCovercust);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";

            btnResetImage.BackgroundImage = Properties.Resources.photo_scenery_del;
            resources.ApplyResources(btnResetImage, "btnResetImage");
            btnResetImage.Name = "btnResetImage";
            tt.SetToolTip(btnResetImage, resources.GetString("btnResetImage.ToolTip"));
            btnResetImage.UseVisualStyleBackColor = true;
            btnResetImage.Click += btnResetImage_Click;

            groupBox1.Controls.Add(lblselect);
            groupBox1.Controls.Add(chbRoot);
            groupBox1.Controls.Add(cmbParentGenre);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;

            resources.ApplyResources(lblselect, "lblselect");
            lblselect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(106)))), ((int)(((byte)(132)))));
            lblselect.ForeColor = System.Drawing.Color.White;
            lblselect.Name = "lblselect";

            resources.ApplyResources(chbRoot, "chbRoot");
            chbRoot.BackColor = System.Drawing.SystemColors.Control;
            chbRoot.ForeColor = System.Drawing.SystemColors.ControlText;
            chbRoot.Name = "chbRoot";
            chbRoot.UseVisualStyleBackColor = false;
            chbRoot.CheckedChanged += chbRoot_CheckedChanged;

            resources.ApplyResources(cmbParentGenre, "cmbParentGenre");
            cmbParentGenre.AutoCompleteSource = AutoCompleteSource.CustomSource;
            cmbParentGenre.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbParentGenre.FormattingEnabled = true;
            cmbParentGenre.Name = "cmbParentGenre";
            cmbParentGenre.SelectedIndexChanged += cmbParentGenre_SelectedIndexChanged;

            btnChangeImage.BackgroundImage = Properties.Resources.photo_scenery;
            resources.ApplyResources(btnChangeImage, "btnChangeImage");
            btnChangeImage.Name = "btnChangeImage";
            tt.SetToolTip(btnChangeImage, resources.GetString("btnChangeImage.ToolTip"));
            btnChangeImage.UseVisualStyleBackColor = true;
            btnChangeImage.Click += btnChangeImage_Click;

            resources.ApplyResources(txtGenreAbout, "txtGenreAbout");
            txtGenreAbout.Name = "txtGenreAbout";

            resources.ApplyResources(lblName, "lblName");
            lblName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(106)))), ((int)(((byte)(132)))));
            lblName.ForeColor = System.Drawing.Color.White;
            lblName.Name = "lblName";
            resources.ApplyResources(txtGenreName, "txtGenreName");
            txtGenreName.Name = "txtGenreName";
            txtGenreName.TextChanged += txtGenreName_TextChanged;

            iCovercust.BackColor = Color.FromArgb(72, 106, 132);
            resources.ApplyResources(iCovercust, "iCovercust");
            iCovercust.Name = "iCovercust";
            iCovercust.TabStop = false;

            resources.ApplyResources(btnOK, "btnOK");
            btnOK.Name = "btnOK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;

            AcceptButton = btnOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            Controls.Add(btnCancel);
            Controls.Add(panel1);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "GenreEdit";
            ShowInTaskbar = false;
            FormClosing += GenreEdit_FormClosing;
            Load += GenreEdit_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        public GenreEdit(BindingSource bd, bool fnew)
        {
            _fnew = fnew;
            bs = bd;
            InitializeComponent();

            iCovercust.pbName.Text = StringResources.AEM_Image;
            iCovercust.pbIcon.Image = Properties.Resources.house;
            iCovercust.PanelPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            Binding myBinding = new Binding("Image", bs, "Image", true, DataSourceUpdateMode.OnPropertyChanged);
            myBinding.Format += binding_Format;
            // Mono casts a DBNull picture to Image despite the Format handler; a blank NullValue avoids it.
            myBinding.NullValue = new Bitmap(1, 1);
            iCovercust.PanelPictureBox.DataBindings.Add(myBinding);
            txtGenreName.DataBindings.Add("Text", bs, "Name", false, DataSourceUpdateMode.OnPropertyChanged);
            txtGenreAbout.DataBindings.Add("Text", bs, "About", false, DataSourceUpdateMode.OnPropertyChanged);
            if (fnew)
            {
                // A new genre's combo gets its own BindingContext, so moving through
                // Program.ds.Genre in it does not move a currency manager shared with the form's
                // bindings.
                cmbParentGenre.BindingContext = new BindingContext();
            }
            cmbParentGenre.DataSource = Program.ds.Genre;
            cmbParentGenre.DisplayMember = "Name";
            cmbParentGenre.ValueMember = "Gen_Id";
            if (!fnew)
            {
                // With Never, the parent reaches the row only through btnOK_Click.
                cmbParentGenre.DataBindings.Add("SelectedValue", bs, "Parent_Id", false,
                    DataSourceUpdateMode.Never);
            }

            // An existing genre's name becomes the caption and follows edits to it.
            if (!((DataRowView)(bs.Current)).IsNew)
            {
                DataBindings.Add("Text", bs, "Name", false,
                DataSourceUpdateMode.OnPropertyChanged);

            }
            else
            {
                Text = StringResources.Managed_Add_New_Genre;
            }
        }

        /// <summary>
        /// Callers may move bs.Position after the constructor, and Mono ends the row's edit when
        /// the parent combo is bound, so the edit of the shown row starts here.
        /// </summary>
        void GenreEdit_Load(object sender, EventArgs e)
        {
            DataRowView currentRow = (DataRowView)(bs.Current);
            // The name before editing, put back when a rename breaks a constraint.
            name = currentRow.Row["Name"].ToString();
            currentRow.BeginEdit();
        }

        void binding_Format(object sender, ConvertEventArgs e)
        {
            if (Convert.IsDBNull(e.Value))
            {
                // A DBNull image is shown as no picture.
                e.Value = null;
            }
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            ((DataRowView)(bs.Current)).CancelEdit();
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            DataRowView currentRow = (DataRowView)(bs.Current);
            // With no parent chosen, the genre goes under the row named 'Genres', and root[0]
            // requires that row to exist.
            if (cmbParentGenre.SelectedIndex == -1)
            {
                DataRow[] root = Program.ds.Genre.Select("Name ='Genres'");
                if (root != null)
                    currentRow.Row["Parent_Id"] = root[0]["Gen_Id"];
            }
            else
            {
                DataRowView drv = (DataRowView)cmbParentGenre.SelectedItem;
                currentRow.Row["Parent_Id"] = drv.Row["Gen_Id"];

            }

            try
            {
                // The image binding is removed before the edit ends; the image buttons write the
                // Image column themselves.
                iCovercust.PanelPictureBox.DataBindings.Clear();
                currentRow.EndEdit();
            }
            catch (ConstraintException)
            {
                // A constraint breach, such as a name another genre already has, keeps the dialog
                // open with the edit still running. The old name is put back, or for a new genre
                // the name is cleared.
                MessageBox.Show(txtGenreName.Text + StringResources.Managed_errorexist.Replace("\\r\\n", Environment.NewLine), StringResources.AEM_exception_title, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                if (!_fnew)
                    txtGenreName.Text = name;
                else
                {
                    txtGenreName.Text = string.Empty;

                }
                return;
            }

            // The current item is moved back to the saved row, which may sit at another index once
            // the edit has ended.
            bs.Position = bs.IndexOf(currentRow);

            // Only a modified or added row is written to the database; an unchanged row is not.
            if (currentRow.Row.RowState == DataRowState.Modified)
            {
                BaseAccess.AccessGenreRow(currentRow.Row);
            }
            else if (currentRow.Row.RowState == DataRowState.Added)
            {
                BaseAccess.AccessGenreRow(currentRow.Row);
                // Column 0 is the key. The identity from the database replaces it, and
                // AcceptChanges then marks the row unchanged so it is not taken as added again.
                currentRow.Row[0] = BaseAccess.Genre_IDENTITY;
                currentRow.Row.AcceptChanges();
            }

            DialogResult = DialogResult.OK;
        }

        void btnChangeImage_Click(object sender, EventArgs e)
        {
            using (FormOpenFileDialog dlg = new FormOpenFileDialog())
            {
                dlg.StartLocation = AddonWindowLocation.DefaultScreenCenter;
                dlg.DefaultViewMode = FolderViewMode.Thumbnails;
                dlg.OpenDialog.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                dlg.OpenDialog.AddExtension = true;
                dlg.OpenDialog.Filter = "Image Files(*.bmp;*.jpg;*.gif;*.png)|*.bmp;*.jpg;*.gif;*.png";
                DialogResult result = dlg.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    // A copy is shown, so the file is not held open.
                    using (Image img = Image.FromFile(dlg.OpenDialog.FileName))
                        iCovercust.PanelPictureBox.Image = new Bitmap(img);
                    using (MemoryStream ms = new MemoryStream())
                    {
                        try
                        {
                            // The image is stored as PNG whatever format the chosen file had; if
                            // saving fails, the column gets DBNull.
                            iCovercust.PanelPictureBox.Image.Save(ms, ImageFormat.Png);
                            ((DataRowView)(bs.Current)).Row["Image"] = ms.ToArray();
                        }
                        catch
                        {
                            ((DataRowView)(bs.Current)).Row["Image"] = DBNull.Value;
                        }
                    }
                }
            }
        }

        void txtGenreName_TextChanged(object sender, EventArgs e)
        {
            // An empty name disables OK, and with it the AcceptButton, so a nameless genre cannot
            // be saved.
            if (string.IsNullOrEmpty(txtGenreName.Text))
            {
                btnOK.Enabled = false;
            }
            else
            {
                btnOK.Enabled = true;
            }
        }

        void GenreEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Mono closes after OK as UserClosing too, and its BindingSource.CancelEdit would
                // then remove a row just added; the row's own CancelEdit leaves a saved row alone.
                ((DataRowView)(bs.Current)).CancelEdit();
            }
        }

        void chbRoot_CheckedChanged(object sender, EventArgs e)
        {
            cmbParentGenre.Enabled = !(chbRoot.Checked);
            if (chbRoot.Checked)
            {
                // Root means no parent in the combo; btnOK_Click then uses 'Genres'.
                cmbParentGenre.SelectedIndex = -1;
            }
        }

        void cmbParentGenre_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbParentGenre.SelectedItem == null) return;
            // A genre cannot be its own parent, so choosing itself switches to root.
            if (((DataRowView)(bs.Current)).Equals(cmbParentGenre.SelectedItem))
            {
                cmbParentGenre.SelectedIndex = -1;
                chbRoot.CheckState = CheckState.Checked;
                cmbParentGenre.Enabled = false;
                return;
            }
            DataRow[] root = Program.ds.Genre.Select("Name ='Genres'");
            // Choosing 'Genres' itself counts as root.
            if (root != null && cmbParentGenre.SelectedItem != null && ((DataRowView)cmbParentGenre.SelectedItem).Row.Equals(root[0]))
            {
                cmbParentGenre.SelectedIndex = -1;
                chbRoot.CheckState = CheckState.Checked;
                cmbParentGenre.Enabled = false;
            }
            else if (!((DataRowView)(bs.Current)).Equals(cmbParentGenre.SelectedItem))
            {
                chbRoot.CheckState = CheckState.Unchecked;
                cmbParentGenre.Enabled = true;
            }
        }


        private void btnResetImage_Click(object sender, EventArgs e)
        {
            iCovercust.PanelPictureBox.Image = null;
            ((DataRowView)(bs.Current)).Row["Image"] = DBNull.Value;
        }
    }
}
