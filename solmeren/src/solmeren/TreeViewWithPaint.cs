using System.Windows.Forms;

namespace solmeren.Controls
{
    /// <summary>
    /// The main tree. It is double buffered, so rebuilding branches (Collapse/Expand inside
    /// BeginUpdate/EndUpdate) and the Refresh after each selection do not flicker.
    /// </summary>
    public class TreeViewWithPaint : TreeView
    {
        public TreeViewWithPaint()
        {
            this.DoubleBuffered = true;
        }
    }
}
