using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Shows a cover image at its size, within the screen; a click or Escape closes it.
    /// </summary>
    public partial class ShowCover : Form
    {
        public ShowCover(string path)
        {
            InitializeComponent();
            Text = StringResources.ShowCover_Text + " - " + Path.GetFileName(path);
            // Read through memory so the file is not held open while it is shown. Under Mono a
            // JPEG as read shows nothing when drawn at its own size, so a copy of it is shown.
            pbCover.Image = new Bitmap(Image.FromStream(new MemoryStream(File.ReadAllBytes(path))));
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            ClientSize = new Size(Math.Min(pbCover.Image.Width, area.Width - 40), Math.Min(pbCover.Image.Height, area.Height - 60));
        }

        private void pbCover_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
