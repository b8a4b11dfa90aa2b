/*
 * Fills the Options dialog from Settings.Default when it is built and, on OK, copies every control
 * back into that same object and saves it. The colour, folder and program browse handlers change
 * only the controls, so their choices reach the settings only if OK is then pressed. Both combo
 * boxes get a fixed list of choices, plus the stored value when that value is not already in the
 * list, so the saved choice can always be shown as selected.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using solmeren.Properties;

namespace solmeren
{
    /// <summary>
    /// Tools > Options. The controls are filled from the settings when the dialog opens; OK
    /// writes them back and saves, Cancel leaves the settings as they were.
    /// </summary>
    public partial class ProgProperties : Form
    {
        private const string ThumbnailView = "Thumbnail View";

        public ProgProperties()
        {
            InitializeComponent();
            // LoadSettings writes to controls that InitializeComponent creates, so it has to run
            // after it.
            LoadSettings();
        }

        private void LoadSettings()
        {
            Settings s = Settings.Default;
            chbAutoload.Checked = s.bAutoload;
            chbHideOnStart.Checked = s.bHideOnStart;
            chbAlwaysShow.Checked = s.bAlwaysShow;
            chbCloseToTray.Checked = s.bCloseToTray;
            cmbLanguage.Items.Add(CultureInfo.GetCultureInfo("en-US"));
            cmbLanguage.Items.Add(CultureInfo.GetCultureInfo("ru-RU"));
            // A stored culture outside the two listed is appended; otherwise setting SelectedItem
            // would match nothing, the box would show no selection, and OK would then save null.
            if (!cmbLanguage.Items.Contains(s.language))
                cmbLanguage.Items.Add(s.language);
            cmbLanguage.SelectedItem = s.language;

            // The default view is the thumbnail view or the name of a table-view profile.
            cmbDefaultView.Items.Add(ThumbnailView);
            // Profiles are listed by FileInfo.Name, extension included, so a saved default view
            // must match that exact string or the thumbnail constant.
            foreach (FileInfo fi in Program.serializationOperation.GetProfileFiles())
                cmbDefaultView.Items.Add(fi.Name);
            // A stored view whose profile file no longer exists is still offered, so opening and
            // confirming the dialog does not silently change it.
            if (!cmbDefaultView.Items.Contains(s.strDefaultView))
                cmbDefaultView.Items.Add(s.strDefaultView);
            cmbDefaultView.SelectedItem = s.strDefaultView;
            chbDisplayThumbs.Checked = s.bDisplayThumbs;
            chbDisplayTitleFileExists.Checked = s.bDisplayTitleFileExists;
            btnTitleColor.BackColor = s.cTitleFileExists;
            chbUseRegex.Checked = s.bUseRegex;
            chbShowLines.Checked = s.btvMainShowLine;
            chbShowPlusMinus.Checked = s.btvMainShowPlusMinus;
            chbShowRootLines.Checked = s.btvMainShowRootLine;
            chbShowToolTip.Checked = s.btvMainShowToolTip;

            txtBackup.Text = s.txtBackup;
            chbAddTimeBackup.Checked = s.fAddTimeBackup;

            // rbNone is checked first so one button is selected when every archiver flag is false;
            // setting a later button clears the earlier ones in its group, so if bRar and bZip are
            // both true, rbZip ends up selected.
            rbNone.Checked = true;
            rbRar.Checked = s.bRar;
            rbZip.Checked = s.bZip;
            rbAce.Checked = s.bAce;
            rb7z.Checked = s.b7z;
            rbArj.Checked = s.bArj;
            rbLha.Checked = s.bLha;
            txtRarPath.Text = s.strRarPath;
            txtZipPath.Text = s.strZipPath;
            txtAcePath.Text = s.strAcePath;
            txt7zPath.Text = s.str7zPath;
            txtArjPath.Text = s.strArjPath;
            txtLhaPath.Text = s.strLhaPath;
            chbArchSame.Checked = s.bArchSame;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Settings s = Settings.Default;
            s.bAutoload = chbAutoload.Checked;
            s.bHideOnStart = chbHideOnStart.Checked;
            s.bAlwaysShow = chbAlwaysShow.Checked;
            s.bCloseToTray = chbCloseToTray.Checked;
            // Every item in the box is a CultureInfo, including an appended stored one, so this
            // cast matches what LoadSettings added.
            s.language = (CultureInfo)cmbLanguage.SelectedItem;

            // Items are the thumbnail constant, profile file names or the stored string, all
            // strings.
            s.strDefaultView = (string)cmbDefaultView.SelectedItem;
            s.bDisplayThumbs = chbDisplayThumbs.Checked;
            s.bDisplayTitleFileExists = chbDisplayTitleFileExists.Checked;
            s.cTitleFileExists = btnTitleColor.BackColor;
            s.bUseRegex = chbUseRegex.Checked;
            s.btvMainShowLine = chbShowLines.Checked;
            s.btvMainShowPlusMinus = chbShowPlusMinus.Checked;
            s.btvMainShowRootLine = chbShowRootLines.Checked;
            s.btvMainShowToolTip = chbShowToolTip.Checked;

            s.txtBackup = txtBackup.Text;
            s.fAddTimeBackup = chbAddTimeBackup.Checked;

            // One archiver at a time: BookEdit uses the first flag that is set.
            s.bRar = rbRar.Checked;
            s.bZip = rbZip.Checked;
            s.bAce = rbAce.Checked;
            s.b7z = rb7z.Checked;
            s.bArj = rbArj.Checked;
            s.bLha = rbLha.Checked;
            // The paths of all archivers are saved, not only the selected one, so switching
            // archivers later keeps each configured path.
            s.strRarPath = txtRarPath.Text;
            s.strZipPath = txtZipPath.Text;
            s.strAcePath = txtAcePath.Text;
            s.str7zPath = txt7zPath.Text;
            s.strArjPath = txtArjPath.Text;
            s.strLhaPath = txtLhaPath.Text;
            s.bArchSame = chbArchSame.Checked;

            // Without Save the changed values live only in memory until the program exits.
            s.Save();
        }

        private void btnTitleColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog cd = new ColorDialog())
            {
                // The dialog starts on the current colour; on Cancel the button keeps its colour,
                // which is the value OK saves.
                cd.Color = btnTitleColor.BackColor;
                if (cd.ShowDialog(this) == DialogResult.OK)
                    btnTitleColor.BackColor = cd.Color;
            }
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.SelectedPath = txtBackup.Text;
                if (fbd.ShowDialog(this) == DialogResult.OK)
                    txtBackup.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// Chooses an archiver's program; the button's Tag names the path box it fills.
        /// </summary>
        private void btnArchPath_Click(object sender, EventArgs e)
        {
            // The Tag must equal the Name of a text box placed directly on tpArch, because the
            // string indexer looks only at that control's own children.
            TextBox txt = (TextBox)tpArch.Controls[(string)((Button)sender).Tag];
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Programs (*.exe)|*.exe|All files (*.*)|*.*";
                // The current path is pre-filled so the dialog opens on the existing program.
                ofd.FileName = txt.Text;
                if (ofd.ShowDialog(this) == DialogResult.OK)
                    txt.Text = ofd.FileName;
            }
        }
    }
}
