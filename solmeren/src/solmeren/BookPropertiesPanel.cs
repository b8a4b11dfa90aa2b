using System.Windows.Forms;

namespace solmeren.Main
{
    /// <summary>
    /// The main window's book properties panel: DrawBookPanel writes the current book's
    /// properties into wb as html.
    /// </summary>
    public class BookPropertiesPanel : UserControl
    {
        public WebBrowser wb;

        public BookPropertiesPanel()
        {
            this.wb = new WebBrowser();
            this.wb.Dock = DockStyle.Fill;
            this.wb.AllowWebBrowserDrop = false;
            this.wb.IsWebBrowserContextMenuEnabled = false;
            this.wb.Name = "wb";
            this.Controls.Add(this.wb);
        }
    }
}
