using System.ComponentModel;
using System.Windows.Forms;

namespace solmeren.Controls
{
    /// <summary>
    /// SplitContainer that remembers whether one of its panels is hidden (fHide) and the splitter
    /// distance to restore when it is shown again (distance); MainForm moves the splitter itself.
    /// </summary>
    public class SplitterCustom : SplitContainer
    {
        public bool fHide = false;
        public int distance;

        public SplitterCustom(IContainer container)
        {
            container.Add(this);
        }
    }
}
