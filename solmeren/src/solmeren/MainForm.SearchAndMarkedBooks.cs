/*
 * Keeps the main window's navigation tree in step with deletions and edits in the shared dataset
 * Program.ds, runs the book search box and its mode menu, and manages the list of marked books.
 * The tree handlers act on expanded branches, either pruning single nodes or rebuilding a branch,
 * with expansion state kept through Program.alnodes where a branch is rebuilt. A search runs from
 * cmbCriteria_KeyUp either through Find into the binding source filter, or through SearchInAuthors
 * into findbooks, which DescretFindBook then shows by flagging each book's Sources column and
 * filtering on it. Marked books are held in selectedbooks. Deleting them removes their rows and
 * link rows in memory, after which DeleteMarkedBooks writes the pending Book_Author changes and
 * the Books deletions to the database file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace solmeren
{
    public partial class MainForm : Form
    {
        //-----------------------------------------
        #region Обработка событий источника данных
        //-----------------------------------------
        private void Books_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            // Reacts only to deletions, and only expanded top-level branches are touched so the
            // deleted book disappears from them; collapsed branches are left as they are.
            if (e.Action != DataRowAction.Delete) { return; }

            // drdeleteBook is read as an object array of the deleted book's values: element 0 is
            // used as the tree node key, element 3 as the Pub_Id and element 7 as the Ser_Id in
            // the filters below. With no stored values there is nothing to locate, so the handler
            // ends.
            if (drdeleteBook == null) { return; }
            TreeNode tn;
            TreeNode[] tns;

            tn = tvMain.Nodes[0].Nodes["Title"];
            if (tn != null && tn.IsExpanded)
            {
                tvMain.BeginUpdate();
                // Searches every level under Title for the node keyed by element 0; the Tag check
                // keeps a grouping node that happens to share the key from being removed.
                tns = tn.Nodes.Find(((object[])drdeleteBook)[0].ToString(),true);
                if (tns != null && tns.Length == 1
                    && tns[0].Tag is DataSet1.BooksRow)
                {
                    // A book that is the only child of its group takes the group node with it, so
                    // no empty group is left behind.
                    if (tns[0].Parent.Nodes.Count == 1)
                        tns[0].Parent.Remove();
                    else
                        tns[0].Remove();
                }
                tvMain.EndUpdate();
            }

            tn = tvMain.Nodes[0].Nodes["Genre"];
            if (tn != null && tn.IsExpanded)
            {
                tvMain.BeginUpdate();
                // The Genre branch is rebuilt rather than patched: its expansion state is saved
                // into Program.alnodes, the node is collapsed and expanded again so its expand
                // handling runs anew, and the saved state is reapplied. alnodes is cleared first
                // so states from an earlier save do not mix in.
                Program.alnodes.Clear();
                Program.SaveStateTreeViewRecursia(tn);
                tn.Collapse();
                tn.Expand();
                Program.LoadStateTreeViewRecursia(tn);
                tvMain.EndUpdate();
            }

            tn = tvMain.Nodes[0].Nodes["Publishers"];
            // A DBNull publisher id means the book had no publisher, so this branch has nothing to
            // refresh.
            if (tn != null
                && !Convert.IsDBNull(((object[])drdeleteBook)[3])
                && tn.IsExpanded)
            {
                tvMain.BeginUpdate();
                // The branch is refreshed only when no remaining book has this Pub_Id. E.g.
                // deleting the only book with Pub_Id 5 leaves Select with zero rows and the branch
                // is rebuilt; if another book still has Pub_Id 5, it stays as it is.
                DataRow[] drarr = Program.ds.Books.Select("Pub_Id = " + ((object[])drdeleteBook)[3].ToString());
                if (drarr != null && drarr.Length == 0)
                {
                    tn.Collapse();
                    tn.Expand();
                }
                tvMain.EndUpdate();
            }

            tn = tvMain.Nodes[0].Nodes["Series"];
            if (tn != null && tn.IsExpanded
                        && !(Convert.IsDBNull(((object[])drdeleteBook)[7]))
                        )
            {
                // Same rule as for publishers, keyed by the Ser_Id in element 7: the branch is
                // refreshed only when no book with that series is left.
                DataRow[] drarr = Program.ds.Books.Select("Ser_Id = " + ((object[])drdeleteBook)[7].ToString());
                if (drarr != null && drarr.Length == 0)
                {
                    tvMain.BeginUpdate();
                    tn.Collapse();
                    tn.Expand();
                    tvMain.EndUpdate();
                }
            }

            // Years is refreshed on every deletion while it is expanded, with no check on the
            // deleted values.
            tn = tvMain.Nodes[0].Nodes["Years"];
            if (tn != null && tn.IsExpanded)
            {
                tvMain.BeginUpdate();
                tn.Collapse();
                tn.Expand();
                tvMain.EndUpdate();
            }
        }

        private void Book_Author_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            // Runs while the Book_Author row is still in the table, so the Select below still
            // counts it.
            if (e.Action != DataRowAction.Delete) { return; }
            DataRow dr = e.Row;
            TreeNode tn;

            tn = tvMain.Nodes[0].Nodes["Authors"];
            if (tn != null && tn.IsExpanded)
            {
                tvMain.BeginUpdate();
                // The author node's key is the Author_Id text and its Tag a Book_AuthorRow, as
                // Book_Author_ColumnChanged builds it.
                TreeNode[] tns = tn.Nodes.Find(dr["Author_Id"].ToString(), true);
                if (tns != null && tns.Length == 1
                    && tns[0].Tag is DataSet1.Book_AuthorRow)
                {
                    // A count of exactly one means the row being deleted is the author's last link
                    // to any book; only then is the author node removed, together with its letter
                    // group when it is that group's only child. An author with two links keeps the
                    // node when one of them is deleted.
                    DataRow[] darr = Program.ds.Book_Author.Select("Author_Id = " + dr["Author_Id"].ToString());
                    if (darr != null && darr.Length == 1)
                    {
                        if (tns[0].Parent.Nodes.Count == 1)
                           tns[0].Parent.Remove();
                        else
                            tns[0].Remove();
                    }
                }
                tvMain.EndUpdate();
            }
        }

        private void Authors_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Handles an edit of an author row and a rollback that returns it to Unchanged;
            // additions and deletions fall outside this test.
            if ((e.Action == DataRowAction.Change && e.Row.RowState == DataRowState.Modified)
                || (e.Action == DataRowAction.Rollback && e.Row.RowState == DataRowState.Unchanged))
            {
                TreeNode tn;

                tn = tvMain.Nodes[0].Nodes["Authors"];
                if (tn != null && tn.IsExpanded)
                {
                    tvMain.BeginUpdate();
                    // The Authors branch is rebuilt with its expansion state saved and restored
                    // through Program.alnodes, so the edited values reach the rebuilt nodes
                    // without closing what the user had open.
                    Program.alnodes.Clear();
                    Program.SaveStateTreeViewRecursia(tn);
                    tn.Collapse();
                    tn.Expand();
                    Program.LoadStateTreeViewRecursia(tn);
                    tvMain.EndUpdate();
                }
            }
        }

        private void Book_Author_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            DataRow dr = e.Row;
            // Acts only once the row's second column holds a value; while it is DBNull the tree is
            // left untouched.
            if (Convert.IsDBNull(dr[1])) { return; }
            TreeNode tn;
            
            // When Authors is collapsed and has no children, a placeholder "*" child is added
            // instead, so the branch can still be expanded.
            tn = tvMain.Nodes[0].Nodes["Authors"];
            if (tn != null && tn.IsExpanded)
            {
                // The author node is added only if the author row exists and no node keyed by its
                // Author_Id is present yet, so a second link to the same author adds nothing.
                DataRow drAuthor = Program.ds.Authors.FindByAuthor_Id(Convert.ToInt32(dr["Author_Id"]));
                TreeNode[] tns = tn.Nodes.Find(dr["Author_Id"].ToString(), true);
                if (drAuthor != null && tns != null && tns.Length == 0)
                {
                    tvMain.BeginUpdate();
                    // Authors are grouped under letter nodes keyed by the upper-cased first
                    // character of the name; e.g. "smith" goes under "S".
                    char symbol = drAuthor["Name"].ToString().ToUpper()[0];
                    TreeNode[] symbolNodes = tn.Nodes.Find(symbol.ToString(), true);
                    // A missing letter node is placed at its sorted position: a clone of the
                    // Authors branch gets the new node in a throwaway TreeView, that view is
                    // sorted, and the index the node lands at is used to insert it into the real
                    // branch. The temporary view is disposed afterwards.
                    if (symbolNodes.Length == 0)
                    {
                        TreeView tv = new TreeView();
                        TreeNode tnt = (TreeNode)tn.Clone();
                        tv.Nodes.Clear();
                        tv.Nodes.Add(tnt);
                        TreeNode tntn = tnt.Nodes.Add(symbol.ToString(), symbol.ToString(), 2, 2);
                        // The Tag is a Char; the check below uses it to tell a letter group from
                        // another node found under the same key.
                        tntn.Tag = symbol.ToString().ToUpper()[0];
                        tv.Sort();
                        int index = tntn.Index;
                        tn.Nodes.Insert(index, tntn);
                        tnt = null;
                        tv.Dispose();
                        tv = null;
                    }

                    // The lookup is repeated so that both a just-created and an existing letter
                    // node are found.
                    TreeNode[] groupNodes = tn.Nodes.Find(symbol.ToString(), true);
                    if (groupNodes != null && groupNodes.Length > 0 && groupNodes[0].Tag is Char)
                    {
                        // The same sort-on-a-clone step finds the author's place within its letter
                        // group; a new node is then inserted there in the real tree, with the
                        // Book_Author row as its Tag.
                        TreeView tv = new TreeView();
                        TreeNode tnt = (TreeNode)groupNodes[0].Clone();
                        tv.Nodes.Clear();
                        tv.Nodes.Add(tnt);
                        TreeNode tntn = tnt.Nodes.Add(drAuthor["Author_Id"].ToString(), drAuthor["Name"].ToString(), 14, 14);
                        tntn.Tag = dr;
                        tv.Sort();
                        int index = tntn.Index;
                        TreeNode tnnn = groupNodes[0].Nodes.Insert(index, drAuthor["Author_Id"].ToString(), drAuthor["Name"].ToString(), 14, 14);
                        tnnn.Tag = dr;
                        tnt = null;
                        tv.Dispose();
                        tv = null;
                    }
                    tvMain.EndUpdate();
                }
                
            } else if (tn != null && tn.Nodes.Count == 0)
                tn.Nodes.Add("*");
        }

        private void Genre_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            // Removes the deleted genre's node, keyed by Gen_Id, only when a node keyed "Genre" is
            // found exactly once in the whole tree and is expanded.
            if (e.Action != DataRowAction.Delete) { return; }
            DataRow dr = e.Row;
            TreeNode[] tns;

            tns = tvMain.Nodes.Find("Genre", true);
            if (tns != null && tns.Length == 1
                    && tns[0].IsExpanded)
            {
                tvMain.BeginUpdate();
                TreeNode[] genreNodes = tns[0].Nodes.Find(dr["Gen_Id"].ToString(), true);
                if (genreNodes != null && genreNodes.Length == 1)
                {
                    genreNodes[0].Remove();
                }
                tvMain.EndUpdate();
            }
        }

        /// <summary>
        /// Moves tnfind to where sorting would place it among the children of keynodeparent. tn
        /// must itself be the node keyed keynodeparent, because its sorted clone is looked up by
        /// that key as a root of the temporary TreeView. The index of keynode in the sorted copy is
        /// compared with its index under tvMain.Nodes[0]; only when they differ is tnfind replaced
        /// by a clone inserted at the sorted index.
        /// </summary>
        private void ChangeIndex(TreeNode tn, string keynodeparent, string keynode, TreeNode tnfind)
        {
            TreeView tv = new TreeView();
            TreeNode tnt = (TreeNode)tn.Clone();
            tv.Nodes.Clear();
            tv.Nodes.Add(tnt);
            tv.Sort();
            int index = tv.Nodes[keynodeparent].Nodes.IndexOfKey(keynode);
            int indextvMain = tvMain.Nodes[0].Nodes[keynodeparent].Nodes.IndexOfKey(keynode);
            if (indextvMain != index)
            {
                // The node is cloned before it is removed, and the clone, with its children and
                // Tag, is what gets inserted at the new index.
                TreeNode tni = (TreeNode)tnfind.Clone();
                tnfind.Remove();
                tvMain.Nodes[0].Nodes[keynodeparent].Nodes.Insert(index, tni);
            }
            tnt = null;
            tv.Dispose();
            tv = null;
        }
        #endregion Обработка событий источника данных
        //#################################################################

        //#################################################################
        #region Работа с диском
        // -----------------------------------------------------------------------------------------
        public string MaskToLogicalPaths(int aMask)
        {
            // Turns a drive bitmask into a comma-separated list of drive names, bit 0 standing for
            // A, bit 1 for B and so on. E.g. mask 13 (binary 1101) gives "A:,C:,D:," in the loop,
            // and cutting the trailing comma leaves "A:,C:,D:".
            int v = aMask;
            // curent LogicalDrive, need for binary mask 
            int curentLogicalDrive = 0;
            // Start with drive A and move up to the drive Z. 
            StringBuilder paths = new StringBuilder(128);
            try
            { 
                //Create a buffer big enough to hold the path
                paths = new StringBuilder(128);
                // A zero or negative mask skips the loop and yields an empty string; the sign test
                // also keeps the right shift, which copies the sign bit, from looping forever on a
                // negative value.
                if (aMask > 0) // if diskettes is presents
                {
                    //Check each bit to see if its set 
                    while (v != 0)
                    {
                        if ((v & 1) != 0)
                        {
                            // this 65 - code for 'A' symbol Logical Drive
                            paths.Append((char)(65 + curentLogicalDrive));
                            paths.Append(":,");
                        }
                        //If not, move on 
                        curentLogicalDrive++;
                        v >>= 1;
                    }
                    // At least one bit is set here, so there is always a trailing comma to cut.
                    paths.Remove(paths.Length - 1, 1);
                }
                return paths.ToString();
            }
            finally
            {
                paths = null;
            }
        }
        #endregion
        //#################################################################

        //#################################################################
        #region Инструментарий поиска
        // -----------------------------------------------------------------------------------------
        private void cmbCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the chosen criterion reruns the search by faking a Delete key-up, a key the
            // search handler does not ignore.
            KeyEventArgs ke = new KeyEventArgs(Keys.Delete);
            cmbCriteria_KeyUp(cmbCriteria, ke);
        }

        /// <summary>
        /// Поиск по критериям
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCriteria_KeyUp(object sender, KeyEventArgs e)
        {
            // Navigation and modifier keys return at once and leave the current results as they
            // are.
            Cursor.Current = Cursors.WaitCursor;
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right
                || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down
                || e.KeyCode == Keys.Prior || e.KeyCode == Keys.Next
                || e.KeyCode == Keys.Home || e.KeyCode == Keys.End
                || e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.Tab
                || e.KeyCode == Keys.Menu) { return; }

            // searching is performed if cmbCriteria.Text is not empty
            // else return full books, singed all books and clear combobox
            if (string.IsNullOrEmpty(cmbCriteria.Text))
            {
                // An empty criterion drops the filter and shows the full book list again in
                // whichever view is active.
                bd.RemoveFilter(); // delete filter and full book return
                if (ThumbnailView)
                {
                    Customize.ThumbnailView_Build(bd.Filter, bd.Sort, ref dgvBook, ref numColl, ref tbThumb);
                    dgvBook_CurrentCellChanged(dgvBook, null);
                }
                else
                {
                    dgvBook.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
                }
                return;
            }

            // on Return the entered text is added to the criteria dropdown
            if (e.KeyCode == Keys.Return
                && !cmbCriteria.Items.Contains(cmbCriteria.Text)) 
            {
                // added value to criteria comobobox
                cmbCriteria.Items.Add(cmbCriteria.Text);
            }
            // Only the checked mode item among tsddbSearch's drop-down items runs a search, and
            // its Tag chooses the field.
            foreach (ToolStripItem tsddbsearchitem in tsddbSearch.DropDownItems)
            {
                ToolStripMenuItem tsmitsddbsearchitem = (ToolStripMenuItem)tsddbsearchitem;
                if (tsmitsddbsearchitem.Checked)
                {
                    // Quotes are doubled, brackets and hyphens are removed, and '*' and '%' are
                    // bracketed before the text goes into a RowFilter LIKE expression. A bare quote
                    // or a bracket would break the expression's syntax, a bare wildcard its pattern.
                    string seastr = cmbCriteria.Text
                            .Replace("'", "''")
                            .Replace("[", "")
                            .Replace("]", "")
                            .Replace("*", "[*]")
                            .Replace("%", "[%]")
                            .Replace("-", string.Empty)
                            .TrimEnd()
                            .TrimStart();
                    switch (tsmitsddbsearchitem.Tag.ToString())
                    {
                        case "Title":
                            // Title matches anywhere in the text, while the ISBN cases below match
                            // from the start; e.g. typing 978 finds ISBN_13 values that begin with
                            // 978.
                            Find("Title Like '*" + seastr + "*'");
                            break;
                        case "Author":
                            // Author search does not filter on a Books column; it collects
                            // matching book ids into findbooks, and DescretFindBook shows exactly
                            // those. The text it receives has already been escaped as above, also
                            // when bUseRegex makes it a regular expression.
                            SearchInAuthors(seastr);
                            DescretFindBook(findbooks);
                            break;
                        case "ISBN_10":
                            Find("ISBN_10 Like '" + seastr + "*'");
                            break;
                        case "ISBN_13":
                            Find("ISBN_13 Like '" + seastr + "*'");
                            break;
                        default:
                            break;
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void Find(string filter)
        {
            // The filter string goes straight to the binding source; the thumbnail view is rebuilt
            // from that filter and sort, while the grid only needs its visible rows resized.
            bd.Filter = filter;
            if (ThumbnailView)
            {
                Customize.ThumbnailView_Build(bd.Filter, bd.Sort, ref dgvBook, ref numColl, ref tbThumb);
                dgvBook_CurrentCellChanged(dgvBook, null);
            }
            else
            {
                dgvBook.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
            }
        }

        private void titleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Every mode handler follows these steps: uncheck the previous mode, check this one,
            // show its icon on the search button and rerun the current search with a faked Delete
            // key. Clicking the already checked mode does nothing.
            if (titleToolStripMenuItem.Checked) { return; } // cursor is on checkbox? return
            Clear_Selection(); // clear all selection
            titleToolStripMenuItem.Checked = true; // set checkbox
            tsddbSearch.Image = Properties.Resources.book_green; // set item image 
            KeyEventArgs ke = new KeyEventArgs(Keys.Delete);
            cmbCriteria_KeyUp(cmbCriteria, ke);
        }

        private void authorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Author mode searches through SearchInAuthors instead of a binding-source filter.
            if (authorToolStripMenuItem.Checked) { return; } // cursor is on checkbox? return
            Clear_Selection(); // clear all selection
            authorToolStripMenuItem.Checked = true; // set checkbox
            tsddbSearch.Image = Properties.Resources.users2; // set item image 
            KeyEventArgs ke = new KeyEventArgs(Keys.Delete);
            cmbCriteria_KeyUp(cmbCriteria, ke);
        }

        private void iSBN10ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ISBN-10 mode matches the entered text as a prefix of the ISBN_10 column.
            if (iSBN10ToolStripMenuItem.Checked) { return; } // cursor is on checkbox? return
            Clear_Selection(); // clear all selection
            iSBN10ToolStripMenuItem.Checked = true; // set checkbox
            tsddbSearch.Image = Properties.Resources.text_ISBN10; // set item image 
            KeyEventArgs ke = new KeyEventArgs(Keys.Delete);
            cmbCriteria_KeyUp(cmbCriteria, ke);
        }

        private void iSBN13ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ISBN-13 mode matches the entered text as a prefix of the ISBN_13 column.
            if (iSBN13ToolStripMenuItem.Checked) { return; } // cursor is on checkbox? return
            Clear_Selection(); // clear all selection
            iSBN13ToolStripMenuItem.Checked = true; // set checkbox
            tsddbSearch.Image = Properties.Resources.text_ISBN13; // set item image 
            KeyEventArgs ke = new KeyEventArgs(Keys.Delete);
            cmbCriteria_KeyUp(cmbCriteria, ke);
        }

        private void Clear_Selection()
        {
            // The as cast skips items that are not menu items, and the loop stops after the first
            // checked item it unchecks, since the mode handlers above uncheck before they check a
            // new mode.
            foreach (ToolStripItem tsddbsearchitem in tsddbSearch.DropDownItems)
            {
                ToolStripMenuItem tsmitsddbsearchitem = tsddbsearchitem as ToolStripMenuItem;
                if (tsmitsddbsearchitem != null && tsmitsddbsearchitem.Checked)
                {
                    tsmitsddbsearchitem.Checked = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Селект книг множества по критерию book для колонки col
        /// </summary>
        /// <param name="book">Критерий</param>
        /// <param name="col">Колонка</param>
        private void SearchInBooks(string book, string col)
        {
            // findbooks is rebuilt from scratch on each call, one entry with Checked set for each
            // matching Books row.
            findbooks.Clear();
            DataRow[] drarr;
            if (!Properties.Settings.Default.bUseRegex)
            { // DataTable.Select 
                // With bUseRegex off, the text is matched with LIKE. When bUseRegex is on, the
                // text is taken as a regular expression, and an invalid pattern finds nothing.
                drarr = Program.ds.Books.Select(col + " LIKE '%" + book + "%'");
                foreach (DataRow dr in drarr)
                {
                    SelectedBooks sb = new SelectedBooks();
                    sb.Book_Id = Convert.ToInt32(dr["Book_Id"]);
                    sb.Checked = true;
                    findbooks.Add(sb);
                }
            }
            else
            {  // RegEx
                Regex tRegEx;
                try { tRegEx = new Regex(book); }
                catch (ArgumentException) { return; }
                foreach (DataRow dr in Program.ds.Books.Rows)
                {
                    // Convert.ToString turns DBNull into an empty string, so a book without a
                    // value in the column is tested against empty text.
                    if (tRegEx.IsMatch(Convert.ToString(dr[col])))
                    {
                        SelectedBooks sb = new SelectedBooks();
                        sb.Book_Id = Convert.ToInt32(dr["Book_Id"]);
                        sb.Checked = true;
                        findbooks.Add(sb);
                    }
                }
            }
        }
        /// <summary>
        /// Селект книг множества по критерию author
        /// </summary>
        /// <param name="author"></param>
        private void SearchInAuthors(string author)
        {
            // Matches authors by Name first, then their Book_Author link rows give the book ids;
            // findbooks is cleared at the start.
            findbooks.Clear();
            DataRow[] drarr, d_b_a;
            if (!Properties.Settings.Default.bUseRegex)
            { // DataTable.Select 
                drarr = Program.ds.Authors.Select("Name LIKE '%" + author + "%'");
                foreach (DataRow dr in drarr)
                {
                    // Author_Id is compared with a quoted text, which the DataTable expression
                    // converts to the column's type.
                    d_b_a = Program.ds.Book_Author.Select("Author_Id = '" + dr["Author_Id"].ToString() + "'");
                    foreach (DataRow dr1 in d_b_a)
                    {
                        SelectedBooks sb = new SelectedBooks();
                        sb.Book_Id = Convert.ToInt32(dr1["Book_Id"]);
                        sb.Checked = true;
                        // A book written by several matching authors is added once, as judged by
                        // SelectedBooks equality in Contains.
                        if (!findbooks.Contains(sb)) { findbooks.Add(sb); }
                    }
                }
            }
            else
            {  // RegEx
                // A pattern still being typed, such as an unclosed group, finds nothing.
                Regex tRegEx;
                try { tRegEx = new Regex(author); }
                catch (ArgumentException) { return; }
                foreach (DataRow dr in Program.ds.Authors.Rows)
                {
                    // As in SearchInBooks, a DBNull name becomes empty text before matching.
                    if (tRegEx.IsMatch(Convert.ToString(dr["Name"])))
                    {
                        int aid = Convert.ToInt32(dr["Author_Id"]);
                        d_b_a = Program.ds.Book_Author.Select("Author_Id = '" + aid.ToString() + "'");
                        foreach (DataRow dr1 in d_b_a)
                        {
                            SelectedBooks sb = new SelectedBooks();
                            sb.Book_Id = Convert.ToInt32(dr1["Book_Id"]);
                            sb.Checked = true;
                            if (!findbooks.Contains(sb)) { findbooks.Add(sb); }
                        }
                    }
                }
            }
        }

        private void queryInternetOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The options dialog is modal and disposed when closed; nothing is read back from it
            // here.
            using (SearchOptionForm f = new SearchOptionForm())
            {
                f.Icon = Program.BitmapToIcon(Properties.Resources.earth_prop);
                f.ShowDialog(this);
            }
        }
        #endregion
        //#################################################################

        private void tvMain_Leave(object sender, EventArgs e)
        {
            // The selected node is remembered in tnselected and keeps a highlight color while the
            // tree is not focused, so the selection stays visible.
            if (tvMain.SelectedNode != null)
            {
                tnselected = tvMain.SelectedNode;
                tnselected.BackColor = SystemColors.Highlight;
            }
        }

        private void tvMain_Enter(object sender, EventArgs e)
        {
            if (tnselected != null)
            {
                // On return the remembered node's background goes back to the control color;
                // tnselected itself is kept.
                tnselected.BackColor = System.Drawing.SystemColors.Control;
            }
        }

        private void dgvBook_Scroll(object sender, ScrollEventArgs e)
        {
            // Rows scrolled into sight are resized to their content in grid view; the thumbnail
            // view is left as it was built.
            if (!ThumbnailView) dgvBook.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
        }

        private void tsbtncopySelectedBook_Click(object sender, EventArgs e)
        {
            // Copying needs at least one marked book, otherwise only a warning is shown.
            if (selectedbooks.Count == 0)
            {
                MessageBox.Show(
                    StringResources.Main_nomarked,
                    StringResources.AEM_exception_title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            using (CopyMarkedBooks f = new CopyMarkedBooks())
            {
                f.Icon = Program.BitmapToIcon(Properties.Resources.book_blue_copy_marked);
                // The dialog title is the button text minus its last three characters, e.g. "Copy
                // marked..." becomes "Copy marked".
                f.Text = tsbtncopySelectedBook.Text.Remove(tsbtncopySelectedBook.Text.Length - 3, 3);
                // The dialog receives the list object itself, not a copy.
                f.selectedbooks = selectedbooks;
                f.ShowDialog(this);
            }
        }

        private void tsbtnXML_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog(); //диалог сохранения файла БД
                // The proposed file name is the database path with ".mdb" replaced by ".xml" and
                // only the name part kept, e.g. a database at D:\data\books.mdb suggests
                // books.xml.
                sfd.FileName = Path.GetFileName(Program.strFile.Replace(".mdb", ".xml"));
                sfd.DefaultExt = ".xml";
                sfd.Filter = "XML Files (*.xml)|*.xml";
                DialogResult dr = sfd.ShowDialog();
                // The whole in-memory dataset, every table, is written; any exception on the way
                // is shown in a message box instead of propagating.
                if (dr == DialogResult.OK) Program.ds.WriteXml(sfd.FileName);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, StringResources.AEM_exception_title, 
                MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void tsbtnfullRepor_Click(object sender, EventArgs e)
        {
            using (FullReportsForm f = new FullReportsForm())
            {
                f.Icon = Program.BitmapToIcon(Properties.Resources.chart);
                // Same title trimming and list hand-over as the copy dialog.
                f.Text = tsbtnfullRepor.Text.Remove(tsbtnfullRepor.Text.Length - 3, 3);
                f.selectedbooks = selectedbooks;
                f.ShowDialog(this);
            }
        }

        // ------------------------------------------------------------------------

        #region Sources
        // ------------------------------------------------------------------------
        //
        private void tsmiunselectSelectedBooks_Click(object sender, EventArgs e)
        {
            // Unmarking empties the list, resizes the visible grid rows in grid view and refreshes
            // the marked-book statistics.
            selectedbooks.Clear();

            if (!ThumbnailView)
                dgvBook.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);

            SelectedBooksStatistics();

        }

        private void tsmiselectAllDisplayed_Click(object sender, EventArgs e)
        {
            // Replaces the marks with every book currently shown. In grid view each row's Book_Id
            // cell gives the id; in thumbnail view a row holds several books, one per cell whose
            // Tag carries the id, and cells with a null Tag are skipped.
            selectedbooks.Clear();
            if (!ThumbnailView)
            {
                foreach (DataGridViewRow dgvr in dgvBook.Rows)
                {
                    SelectedBooks sb = new SelectedBooks();
                    sb.Book_Id = Convert.ToInt32(dgvr.Cells["Book_Id"].Value);
                    sb.Checked = true;
                    selectedbooks.Add(sb);
                }
                dgvBook.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
            }
            else
            {
                foreach (DataGridViewRow dgvr in dgvBook.Rows)
                {
                    foreach (DataGridViewCell dgvc in dgvr.Cells)
                    {
                        if (dgvc.Tag != null)
                        {
                            SelectedBooks sb = new SelectedBooks();
                            sb.Book_Id = Convert.ToInt32(dgvc.Tag);
                            sb.Checked = true;
                            selectedbooks.Add(sb);
                        }
                    }
                }
            }

            SelectedBooksStatistics();

        }

        private void tsmiAddMarkedBooks_Click(object sender, EventArgs e)
        {
            // Collects the shown books the same way as select-all, but adds them to the existing
            // marks and skips ones already marked.
            if (!ThumbnailView)
            {
                foreach (DataGridViewRow dgvr in dgvBook.Rows)
                {
                    SelectedBooks sb = new SelectedBooks();
                    sb.Book_Id = Convert.ToInt32(dgvr.Cells["Book_Id"].Value);
                    sb.Checked = true;
                    if(!selectedbooks.Contains(sb))selectedbooks.Add(sb);
                }
                dgvBook.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
            }
            else
            {
                foreach (DataGridViewRow dgvr in dgvBook.Rows)
                {
                    foreach (DataGridViewCell dgvc in dgvr.Cells)
                    {
                        if (dgvc.Tag != null)
                        {
                            SelectedBooks sb = new SelectedBooks();
                            sb.Book_Id = Convert.ToInt32(dgvc.Tag);
                            sb.Checked = true;
                            if (!selectedbooks.Contains(sb)) selectedbooks.Add(sb);
                        }
                    }
                }
            }

            SelectedBooksStatistics();

        }

        private void tsmidisplaySelectedBooks_Click(object sender, EventArgs e)
        {
            // Shows only the marked books, in whichever view is active.
            DescretFindBook(selectedbooks);
        }

        private void DescretFindBook(List<SelectedBooks> listSelectedBooks)
        {
            // An empty list shows no books: the filter Book_Id = -1 matches no row unless a book
            // has that id.
            if (listSelectedBooks.Count == 0)
            {
                dgvBook.SuspendLayout();
                bd.SuspendBinding();
                bd.Filter = "Book_Id = -1";
                if (ThumbnailView)
                {
                    Customize.ThumbnailView_Build(bd.Filter, bd.Sort, ref dgvBook, ref numColl, ref tbThumb);
                    dgvBook_CurrentCellChanged(dgvBook, null);
                }
                else
                {
                    dgvBook.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
                }
                bd.ResumeBinding();
                dgvBook.ResumeLayout();
                return;
            }

            // Layout and binding are suspended and the filter is first set to show nothing, so
            // flag writes in the loop do not change which rows are visible until the final filter
            // is applied.
            dgvBook.SuspendLayout();
            bd.SuspendBinding();
            bd.Filter = "Book_Id = -1";

            dgvBook.ClearSelection();
            foreach (DataRow dr in Program.ds.Books)
            {
                SelectedBooks s = new SelectedBooks();
                s.Book_Id = Convert.ToInt32(dr["Book_Id"]);
                s.Checked = true;
                // Sources becomes a per-row flag of list membership, set true or false on every
                // book, so the filter below needs one condition however long the list is. E.g. a
                // list with ids 3 and 8 leaves exactly those two rows with Sources true.
                if (listSelectedBooks.Contains(s))
                {
                    dr["Sources"] = true;
                }
                else
                {
                    dr["Sources"] = false;
                }
            }

            // Filtering on the flag shows just the listed books, in the binding source's current
            // sort.
            if (listSelectedBooks.Count != 0) { bd.Filter = "Sources = 'true'"; };
            if (ThumbnailView)
            {
                Customize.ThumbnailView_Build(bd.Filter, bd.Sort, ref dgvBook, ref numColl, ref tbThumb);
                dgvBook_CurrentCellChanged(dgvBook, null);
            }
            else
            {
                dgvBook.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
            }
            bd.ResumeBinding();
            dgvBook.ResumeLayout();

        }

        private void tsmideleteSelectedBooks_Click(object sender, EventArgs e)
        {
            // Deletion needs marked books and a confirmation that shows how many there are; Cancel
            // leaves everything unchanged.
            if (selectedbooks.Count == 0)
            {
                MessageBox.Show(
                    StringResources.Main_nomarked,
                    StringResources.AEM_exception_title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }
            DialogResult result = MessageBox.Show(
                string.Format(StringResources.Main_delselbooksmess, selectedbooks.Count.ToString()),
                StringResources.Main_delselbooks,
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question);
            if (result == DialogResult.Cancel)
            {
                return;
            }

            dgvBook.SuspendLayout();
            dgvBook.DataSource = null; // for preventing error in cell formatting
            //прочистка записей по книге 
            foreach (SelectedBooks s in selectedbooks)
            {
                // Row - Books
                Program.ds.Books.FindByBook_Id(s.Book_Id).Delete();
                // Row - Book_Author
                DataRow[] ba = Program.ds.Book_Author.Select("Book_Id = " + s.Book_Id.ToString());
                // Each marked book's row and then its Book_Author link rows, found by Book_Id, are
                // deleted in memory only; nothing reaches the database until DeleteMarkedBooks.
                foreach (DataRow d in ba)
                {
                    d.Delete();
                }
            }

            //удаление в базе
            DeleteMarkedBooks();

            // After saving, the marks are cleared, the grid is bound to bd again and refreshed for
            // the active view, and both statistics and cmbViewBook_SelectedIndexChanged are rerun.
            selectedbooks.Clear();
            dgvBook.DataSource = bd;
            dgvBook.ResumeLayout(false);
            //обновление представления таблицы - отформатирование
            if (ThumbnailView)
            {
                Customize.ThumbnailView_Build(bd.Filter, bd.Sort, ref dgvBook, ref numColl, ref tbThumb);
                dgvBook_CurrentCellChanged(dgvBook, null);
            }
            else
            {
                dgvBook.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
            }
            
            // обновление вида ярлыка
            SelectedBooksStatistics();
            // очищаем статистику
            Statistics();
            // обновляем в авторах
            cmbViewBook_SelectedIndexChanged(this, null);
        }

        /// <summary>
        /// Удаление помеченных книг
        /// </summary>
        private void DeleteMarkedBooks()
        {
            //удаление помеченных Book_Author
            using (DataSet1 ds = Program.ds.GetChanges() as DataSet1)
            {
                // Link rows are written first, taken from all pending changes of the dataset.
                // After a successful update the whole in-memory Book_Author table accepts its
                // changes; on failure they are all rejected, which restores the deleted link rows.
                if (ds != null)
                {
                    using (DataSet1.Book_AuthorDataTable dt = ds.Tables["Book_Author"] as DataSet1.Book_AuthorDataTable)
                    {
                        if (dt != null)
                        {
                            try
                            {
                                Book_AuthorTableAdapter bata = new Book_AuthorTableAdapter(Program.strFile);
                                bata.Update(dt);
                                Program.ds.Book_Author.AcceptChanges();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                Program.ds.Book_Author.RejectChanges();
                            }
                        }
                    }
                }
            }
            //удаление помеченных Books
            using (DataSet1 ds1 = Program.ds.GetChanges(DataRowState.Deleted) as DataSet1)
            {
                // Only deleted Books rows are taken here; if there are none, the method ends.
                if (ds1 == null) { return; }
                using (DataSet1.BooksDataTable dt1 = ds1.Tables["Books"] as DataSet1.BooksDataTable)
                {
                    if (dt1 == null) { return; }
                    try
                    {
                        BooksDataTableAdapter bdta = new BooksDataTableAdapter(Program.strFile);
                        bdta.Update(dt1);
                        // Only the deleted rows are accepted; other pending edits stay unsaved.
                        foreach (DataRow r in Program.ds.Books.Select(null, null, DataViewRowState.Deleted))
                            r.AcceptChanges();
                    }
                    catch (Exception ex)
                    {
                        // The resource text holds a literal backslash-r-backslash-n sequence,
                        // which is turned into a real line break before the exception message is
                        // appended.
                        MessageBox.Show(
                            StringResources.AEM_errorsavebook.Replace("\\r\\n", "\r\n") + ex.Message,
                            StringResources.AEM_exception_title,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        // On failure only the deleted book rows are rolled back, so those books
                        // reappear in memory.
                        foreach (DataRow r in Program.ds.Books.Select(null, null, DataViewRowState.Deleted))
                            r.RejectChanges();
                    }
                }
            }
        }
        // ------------------------------------------------------------------------
        #endregion
        // ------------------------------------------------------------------------
    }
}
