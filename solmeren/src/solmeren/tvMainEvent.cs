using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Lets forms other than MainForm tell the main tree that publishers or series have changed:
    /// the expanded branch is rebuilt by collapsing and expanding it, as MainForm's own
    /// RowChanged handlers do.
    /// </summary>
    static class tvMainEvent
    {
        /// <param name="value">"Publisher" or "Serie"</param>
        public static void tvMainValue_Changed(string value)
        {
            string branch = value == "Publisher" ? "Publishers" : "Series";
            foreach (Form form in Application.OpenForms)
            {
                MainForm main = form as MainForm;
                if (main == null || main.tvMain.Nodes.Count == 0)
                    continue;
                TreeNode tn = main.tvMain.Nodes[0].Nodes[branch];
                if (tn != null && tn.IsExpanded)
                {
                    main.tvMain.BeginUpdate();
                    tn.Collapse();
                    tn.Expand();
                    main.tvMain.EndUpdate();
                }
            }
        }
    }
}
