/*
 * Event handlers for the main catalogue window. They delete books from the Books and Book_Author
 * tables of Program.ds, open dialogs, and send the window to the tray and back. They back up and
 * compact the database file and toggle split panels. They also edit, save and list column
 * profiles, switch between table and thumbnail views, and open or copy a book's file. The handlers
 * share state held in controls rather than fields: ThumbnailView is the Checked state of
 * tsbThumbView, conmsDataGrid.Tag holds the right-click hit test, and tsLeft.Tag holds the current
 * book id. The column context-menu handlers depend on dgvBook_MouseDown having stored that hit
 * test first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AlfaControls;
using System.Data;
using solmeren.Properties;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using solmeren.Scan;

namespace solmeren
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// In thumbnail view each selected cell stands for one book, with its id in the cell's Tag;
        /// in table view each selected row is a book, with its id in the Book_Id column. The count
        /// shown in the prompt is that number of cells or rows.
        /// </summary>
        private void tsbtnDeleteBook_Click(object sender, EventArgs e)
        {
            if (ThumbnailView)
            {
                if (DialogResult.OK == MessageBox.Show(string.Format(StringResources.Main_delbooksmes, dgvBook.SelectedCells.Count), StringResources.Main_delbookstitle,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    // With nothing selected, the prompt still appears (showing 0), and confirming
                    // returns without changing anything.
                    if (dgvBook.SelectedCells.Count == 0)
                        return;
                    
                    DataGridViewSelectedCellCollection dgvSelectedCellCollection = dgvBook.SelectedCells;
                    // The ids are read before DataSource is cleared below, because detaching the
                    // grid from its data discards the selection they come from.
                    List<int> booklist = new List<int>();
                    foreach (DataGridViewCell selectedCell in dgvSelectedCellCollection)
                        booklist.Add(Convert.ToInt32(selectedCell.Tag));

                    dgvBook.SuspendLayout();
                    dgvBook.DataSource = null;
                    foreach (var item in booklist)
                    {
                        Program.ds.Books.FindByBook_Id(item).Delete();
                        //удаляем в линковке
                        DataRow[] dr = Program.ds.Book_Author.Select("Book_Id = " + item);
                        foreach (DataRow drr in dr)
                        {
                            drr.Delete();
                        }
                    }
                    DeleteMarkedBooks();
                    // The grid is rebound only after all deletions, so it is not redrawn once per
                    // removed row.
                    dgvBook.DataSource = bd;
                    dgvBook.ResumeLayout(false);
                    Statistics();
                    // The thumbnail grid is rebuilt with the current filter and sort so the
                    // deleted books disappear from it.
                    Customize.ThumbnailView_Build(bd.Filter, bd.Sort, ref dgvBook, ref numColl, ref tbThumb);
                    dgvBook_CurrentCellChanged(this, null);
                }
            }
            else
            {
                if (DialogResult.OK == MessageBox.Show(string.Format(StringResources.Main_delbooksmes, dgvBook.SelectedRows.Count), StringResources.Main_delbookstitle,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    if (dgvBook.SelectedRows.Count == 0)
                        return;
                    
                    DataGridViewSelectedRowCollection dgvSelectedRowCollection = dgvBook.SelectedRows;
                    List<int> booklist = new List<int>();
                    foreach (DataGridViewRow selectedRow in dgvSelectedRowCollection)
                        booklist.Add(Convert.ToInt32(selectedRow.Cells["Book_Id"].Value));

                    dgvBook.SuspendLayout();
                    dgvBook.DataSource = null;
                    foreach (var item in booklist)
                    {
                        Program.ds.Books.FindByBook_Id(item).Delete();
                        //удаляем в линковке
                        DataRow[] dr = Program.ds.Book_Author.Select("Book_Id = " + item);
                        foreach (DataRow drr in dr)
                        {
                            drr.Delete();
                        }
                    }
                    DeleteMarkedBooks();
                    dgvBook.DataSource = bd;
                    dgvBook.ResumeLayout(false);
                    Statistics();
                    // Table view re-applies the selected column profile instead of rebuilding
                    // thumbnails.
                    cmbViewBook_SelectedIndexChanged(this, null);
                    dgvBook_CurrentCellChanged(this, null);
                } 
            }
        }

        private void dgvBook_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void tsmiabout_Click(object sender, EventArgs e)
        {
            using (AboutForm abfrm = new AboutForm())
            {
                abfrm.ShowDialog(this);
            }
        }

        private void tsmionline_Click(object sender, EventArgs e)
        {
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // The splash screen is faded out only once the main window is actually on screen.
            Splash.Fadeout();
        }

        private void tsmiSetMarkedBookParameters_Click(object sender, EventArgs e)
        {
            // With no marked books the dialog is not opened at all; a warning is shown instead.
            if (selectedbooks.Count == 0)
            {
                MessageBox.Show(StringResources.Main_nomarked, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            using (SetMarkedBooksParameters smbp = new SetMarkedBooksParameters())
            {
                // The last three characters of the menu caption are cut off for the dialog title,
                // e.g. a caption "Parameters..." gives "Parameters". A caption shorter than three
                // characters would make Remove throw.
                smbp.Text = tsmiSetMarkedBookParameters.Text.Remove(tsmiSetMarkedBookParameters.Text.Length - 3, 3);
                smbp.Icon = Program.BitmapToIcon(Resources.book_blue_prop);
                smbp.selectedbooks = selectedbooks;
                smbp.ShowDialog(this);
            }
        }

        #region DataTable Series, Publisher, Genre change
        /// <summary>
        /// Collapsing and re-expanding the Genre node makes it run its expand handling again, so
        /// its children match the changed data. Nothing happens when the node is missing or
        /// collapsed.
        /// </summary>
        private void Books_Genre_RowChanged()
        {
            TreeNode Genre = tvMain.Nodes[0].Nodes["Genre"];

            if (Genre != null && Genre.IsExpanded)
            {
                tvMain.BeginUpdate();
                // Program.alnodes is cleared first so expansion state saved from an earlier
                // refresh does not mix with this one. The state of the genre sub-nodes is saved
                // before the collapse and restored after the expand.
                Program.alnodes.Clear();
                Program.SaveStateTreeViewRecursia(Genre);
                Genre.Collapse();
                Genre.Expand();
                Program.LoadStateTreeViewRecursia(Genre);
                tvMain.EndUpdate();
            }
        }

        /// <summary>
        /// Same collapse and expand refresh as for genres, but without saving and restoring the
        /// expansion state of child nodes. BeginUpdate and EndUpdate keep the tree from repainting
        /// between the two steps.
        /// </summary>
        private void Books_Publisher_RowChanged()
        {
            TreeNode Publishers = tvMain.Nodes[0].Nodes["Publishers"];
            if (Publishers != null && Publishers.IsExpanded)
            {
                tvMain.BeginUpdate();
                Publishers.Collapse();
                Publishers.Expand();
                tvMain.EndUpdate();
            }
        }

        private void Books_Series_RowChanged()
        {
            // Refreshes the Series branch the same way as Publishers, and only when it exists and
            // is expanded.
            TreeNode Series = tvMain.Nodes[0].Nodes["Series"];
            if (Series != null && Series.IsExpanded)
            {
                tvMain.BeginUpdate();
                Series.Collapse();
                Series.Expand();
                tvMain.EndUpdate();
            }
        }

        #endregion

        private void tsmiAddRescanBook_Click(object sender, EventArgs e)
        {
            using (Scan.Scan sf = new Scan.Scan())
            {
                sf.Text = tsmiAddRescanBook.Text.Remove(tsmiAddRescanBook.Text.Length-3,3);
                sf.Icon = Program.BitmapToIcon(Resources.book_add_cd);
                sf.ShowDialog(this);
            }
        }

        private void tsmiCompactRepair_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(StringResources.Main_compactmes, StringResources.Main_compacttitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (DialogResult.OK == dr)
            {
                try
                {
                    // The compaction source is passed as the provider prefix joined to the file
                    // path, and the result goes back to the same path. The data is then reloaded
                    // from the compacted file.
                    BaseAccess.CompactAccessDB(BaseAccess.Provider + Program.strFile, Program.strFile);
                    LoadDataBase(Program.strFile);
                }
                catch (Exception ex)
                {
                    // Any failure of compaction or reload is reported by its message only, and the
                    // loaded data stays as it was before the reload.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Minimising hides the window behind the tray icon only when bCloseToTray is set;
            // otherwise it minimises normally.
            if (FormWindowState.Minimized == this.WindowState)
            {
                if (Settings.Default.bCloseToTray)
                {
                    NotifyIcon.Visible = true;
                    this.Hide();
                }
            }
        }

        private void NotifyIcon_DoubleClick(object sender, EventArgs e)
        {
            // The window is shown with MainForm_Resize unhooked: under Mono, Show raises Resize while
            // the state is still minimised, and the handler would hide the window again.
            this.Resize -= new System.EventHandler(this.MainForm_Resize);
            Show();
            this.WindowState = FormWindowState.Maximized;
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            // After restoring, the tray icon stays visible only if bAlwaysShow is set.
            NotifyIcon.Visible = Settings.Default.bAlwaysShow;
            this.ShowInTaskbar = true;
            this.Focus();
        }

        private void tsmiBackup_Click(object sender, EventArgs e)
        {
            // An empty backup folder setting falls back to the application folder; the setting is
            // assigned in memory here, not saved.
            if (string.IsNullOrEmpty(Settings.Default.txtBackup))
                Settings.Default.txtBackup = Application.StartupPath;
            string strPath;
            // The backup is named after the database file, e.g. library.mdb gives
            // library_backup.mdb. With fAddTimeBackup the current date in the culture's long date
            // pattern is added in brackets, so backups made on the same day share one name and
            // trigger the overwrite prompt.
            if (!Settings.Default.fAddTimeBackup)
                strPath = Path.Combine(Settings.Default.txtBackup, Path.GetFileNameWithoutExtension(Program.strFile) + "_backup.mdb");
            else
                strPath = Path.Combine(Settings.Default.txtBackup, Path.GetFileNameWithoutExtension(Program.strFile) + "_backup(" + DateTime.Now.ToString("D") + ").mdb");

            DialogResult dr = MessageBox.Show(string.Format(StringResources.Main_backup_mes, strPath), 
                StringResources.Main_backuptitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (DialogResult.OK == dr)
            {
                if (File.Exists(strPath))
                {
                    // The resource text holds literal backslash-r-backslash-n sequences; Replace
                    // turns them into real line breaks before the path is formatted in.
                    DialogResult drat = MessageBox.Show(string.Format(StringResources.BookEdit_fileoverwrite.Replace(@"\r\n","\r\n"), strPath),
                        StringResources.AEM_exception_title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (drat == DialogResult.OK)
                    {
                        try
                        {
                            // If the delete fails, the copy below still runs against the existing
                            // file; a cancelled overwrite copies nothing.
                            File.Delete(strPath);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                        return;
                }


                // CopyFileForm copies the database file to the backup path; the success message
                // appears only when that dialog closes with OK.
                using (CopyFileForm cfrm = new CopyFileForm(Program.strFile, strPath))
                {
                    cfrm.Text = StringResources.Main_backuptitle;
                    if (cfrm.ShowDialog(this) == DialogResult.OK)
                        MessageBox.Show(StringResources.Main_backupmes + strPath, StringResources.Main_backuptitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }            
        }

        private void pbBackCover_Click(object sender, EventArgs e)
        {
            // A null Tag means there is nothing to show, and the click is ignored.
            if (pbBackCover.Tag != null)
            {
                using (ShowCover sc = new ShowCover(pbBackCover.Tag.ToString()))
                    sc.ShowDialog();
            }
        }

        private void pArrow_Click(object sender, EventArgs e)
        {
            // After the flip, the arrow and label offer the side that is now hidden: when the
            // front is no longer pbCover, the back is showing and the arrow leads to the front
            // cover.
            this.flipPanel.Flip();
            this.flipPanel.timer1.Start();
            if (this.flipPanel.Front != this.pbCover)
            {
                this.pArrow.BackgroundImage = Resources.redo;
                this.lblArrow.Text = StringResources.AEM_Front_Cover;
            }
            else
            {
                this.pArrow.BackgroundImage = Resources.undo;
                this.lblArrow.Text = StringResources.AEM_Back_Cover;
            }
        }

        private void pArrow_Paint_1(object sender, PaintEventArgs e)
        {

        }

        private void scProperties_Panel1_SizeChanged(object sender, EventArgs e)
        {
            // Row heights are only recalculated when rows exist, since row index 0 would be out of
            // range otherwise. Table view also auto-sizes the rows now on screen; thumbnail view
            // only refreshes the first row's height.
            if (dgvBook.RowCount > 0)
            {
                if (!ThumbnailView)
                {
                    dgvBook.UpdateRowHeightInfo(0, true);
                    dgvBook.AutoResizeRows(System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells);
                }
                else
                {
                    dgvBook.UpdateRowHeightInfo(0, true);
                }                
            }
        }

        private void numColl_KeyUp(object sender, KeyEventArgs e)
        {
            // Each key release rebuilds the thumbnail grid with the current filter and sort and
            // saves the settings, so the layout follows the value as it is typed.
            Customize.ThumbnailView_Build(bd.Filter, bd.Sort, ref dgvBook, ref numColl, ref tbThumb);
            Settings.Default.Save();
        }

        /// <summary>
        /// Shows or hides the commands that need an open database. The toolbar items named in the
        /// condition (new, open, wizard, internet search and one separator) always stay visible, so
        /// a file can still be created or opened when vis is false.
        /// </summary>
        private void Menu_Visible_Changes(bool vis)
        {
            foreach (object ob in this.tsIcon.Items)
            {
                ToolStripItem tsi = (ToolStripItem)ob;
                if (!(tsi.Name == "tsbtnNew" || tsi.Name == "tsbtnOpen"
                    || tsi.Name == "toolStripSeparator4" || tsi.Name == "tsbtnWizard" || tsi.Name == "tsbtnSearchInet"))
                {
                    tsi.Visible = vis;
                }
            }
            bookToolStripMenuItem.Visible = vis;
            tsmiReports.Visible = vis;
            tsbtnExport.Enabled = vis;
            tsmiBackup.Enabled = vis;
            tsmiCompactRepair.Enabled = vis;
            tsmirefresh.Enabled = vis;
            toolStripMenuItem1.Visible = vis;
        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            foreach (var item in Program.ds.Book_Author)
            {
                DataRow row = Program.ds.Books.FindByBook_Id(Convert.ToInt32(item["Book_Id"]));
            }
        }

        private void scTreeViewPic_DoubleClick(object sender, EventArgs e)
        {
            tsmipanelFrontBackCover.Checked = scTreeViewPic.fHide;
        }

        /// <summary>
        /// Hiding stores the current splitter position in distance and moves the splitter to the
        /// full height, collapsing the second panel; showing restores the stored position. The
        /// guard returns when fHide already equals Checked, which is the case after
        /// scTreeViewPic_DoubleClick copies fHide into Checked, so that sync does not move the
        /// splitter a second time.
        /// </summary>
        private void tsmipanelFrontBackCover_CheckStateChanged(object sender, EventArgs e)
        {
            if (scTreeViewPic.fHide == tsmipanelFrontBackCover.Checked) return;
            if (!scTreeViewPic.fHide)
            {
                scTreeViewPic.distance = scTreeViewPic.SplitterDistance;
                scTreeViewPic.SplitterDistance = scTreeViewPic.Height;
                scTreeViewPic.fHide = true;
            }
            else
            {
                scTreeViewPic.SplitterDistance = scTreeViewPic.distance;
                scTreeViewPic.fHide = false;
            }
        }

        private void scProperties_DoubleClick(object sender, EventArgs e)
        {
            tsmipanelBookProperties.Checked = scProperties.fHide;
        }

        /// <summary>
        /// Same hide and restore logic as the cover panel, applied to scProperties.
        /// </summary>
        private void tsmipanelBookProperties_CheckStateChanged(object sender, EventArgs e)
        {
            if (scProperties.fHide == tsmipanelBookProperties.Checked) return;
            if (!scProperties.fHide)
            {
                scProperties.distance = scProperties.SplitterDistance;
                scProperties.SplitterDistance = scProperties.Height;
                scProperties.fHide = true;
            }
            else
            {
                scProperties.SplitterDistance = scProperties.distance;
                scProperties.fHide = false;
            }
        }

        /// <summary>
        /// For the tree panel the splitter goes to 0 instead of to the height, collapsing the first
        /// panel rather than the second.
        /// </summary>
        private void tsmipanelTree_CheckStateChanged(object sender, EventArgs e)
        {
            if (scTreeView.fHide == tsmipanelTree.Checked) return;
            if (!scTreeView.fHide)
            {
                scTreeView.distance = scTreeView.SplitterDistance;
                scTreeView.SplitterDistance = 0;
                scTreeView.fHide = true;
            }
            else
            {
                scTreeView.SplitterDistance = scTreeView.distance;
                scTreeView.fHide = false;
            }
        }

        private void scTreeView_DoubleClick(object sender, EventArgs e)
        {
            tsmipanelTree.Checked = scTreeView.fHide;
        }

        private void tsmipanelFullPath_CheckStateChanged(object sender, EventArgs e)
        {
            this.PanelFullPath.Visible = tsmipanelFullPath.Checked;
        }

        private void tsmirefresh_Click(object sender, EventArgs e)
        {
            RefreshDataGridView();
        }

        private void dgvBook_MouseDown(object sender, MouseEventArgs e)
        {
            // Mono sorts on a right-click of a header too and may then scroll the grid sideways,
            // so the column is taken here, before that.
            if (e.Button == MouseButtons.Right)
                conmsDataGrid.Tag = dgvBook.HitTest(e.X, e.Y);
        }

        private void tsmiColumn_Click(object sender, EventArgs e)
        {

            // The column is the one under the right-click that opened the context menu (see
            // dgvBook_MouseDown). Points outside any column give index -1 and do nothing.
            DataGridView.HitTestInfo htInfo = conmsDataGrid.Tag as DataGridView.HitTestInfo ?? DataGridView.HitTestInfo.Nowhere;
            if (htInfo.ColumnIndex == -1)
                return;
            // Columns[] is indexed by the column's position in the collection, which is what
            // HitTest reports.
            DataGridViewColumn col = dgvBook.Columns[htInfo.ColumnIndex];
            ColumnProperties clmp = new ColumnProperties(col);
            // pc records the column's styles, width, visibility, frozen state and display order
            // before the dialog opens. On cancel those values are written back to the column; on
            // OK the save-profile prompt is offered instead. The snapshot must be taken before
            // ShowDialog for this to work.
            PropertyColumn pc = CreatePropertyColumn(col);
            if (clmp.ShowDialog(this) == DialogResult.OK)
                tsmisaveCurrentProfile_Click(null, e);
            else
                pc.SetDataGridViewColumnProperties(col);
            clmp.Dispose();
            pc = null;
        }

        private void tsmiresetCurrentColumnToDefault_Click(object sender, EventArgs e)
        {
            // Uses the column stored by dgvBook_MouseDown, as in tsmiColumn_Click.
            DataGridView.HitTestInfo htInfo = conmsDataGrid.Tag as DataGridView.HitTestInfo ?? DataGridView.HitTestInfo.Nowhere;
            if (htInfo.ColumnIndex == -1)
                return;
            if (DialogResult.OK == MessageBox.Show(StringResources.Main_resetcolmes, StringResources.Main_resetcoltitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                if (htInfo.ColumnIndex != -1)
                {
                    // Only the cell and header styles are reset, by applying the grid's default
                    // styles onto them; width, visibility and order stay as they are.
                    DataGridViewColumn column = dgvBook.Columns[htInfo.ColumnIndex];
                    column.DefaultCellStyle.ApplyStyle(column.DataGridView.DefaultCellStyle);
                    column.HeaderCell.Style.ApplyStyle(column.DataGridView.ColumnHeadersDefaultCellStyle);
                }
        }

        private void tsmiaddColumns_Click(object sender, EventArgs e)
        {
            // Each entry reads "Name: (Header)", and is checked when the column is visible.
            // Columns for which Program.IgnoreColumn returns true are left out. The handlers below
            // recover the column name by splitting on ':', e.g. "Title: (Book title)" gives
            // "Title".
            Columns clmn = new Columns();
            foreach (DataGridViewColumn item in dgvBook.Columns)
            {
                if (!Program.IgnoreColumn(item.Name))
                    clmn.chlbColumns.Items.Add(item.Name + ": (" + item.HeaderText + ")", item.Visible);
            }

            // Both handlers act on the grid while the dialog is open, so visibility changes apply
            // at once and are not undone by cancelling.
            clmn.chlbColumns.ItemCheck += new ItemCheckEventHandler(chlbColumns_ItemCheck);
            clmn.btnEdit.Click += new EventHandler(btnEdit_Click);

            if (clmn.ShowDialog(this) == DialogResult.OK)
            {
                // After OK the user may save a profile; rows are then resized for the visible
                // columns and SetDataTableProfile is called.
                tsmisaveCurrentProfile_Click(null, e);
                dgvBook.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
                SetDataTableProfile();
            }
            clmn.Dispose();
        }

        void btnEdit_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            if (b.Tag == null)
                return;

            // The button's Tag is split on ':', and its first part is used as the column name, in
            // the same format as the list entries.
            string[] strParam = b.Tag.ToString().Split(':');
            DataGridViewColumn column = dgvBook.Columns[strParam[0]];
            ColumnProperties clmp = new ColumnProperties(column);
            PropertyColumn pc = CreatePropertyColumn(column);
            // Same snapshot, edit and restore-on-cancel sequence as tsmiColumn_Click.
            if (clmp.ShowDialog(this) == DialogResult.OK)
                tsmisaveCurrentProfile_Click(null, e);
            else
                pc.SetDataGridViewColumnProperties(column);
            clmp.Dispose();
            pc = null;
        }

        void chlbColumns_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckedListBox chl = (CheckedListBox)sender;
            // ItemCheck fires before the check mark changes, so e.NewValue is the state about to
            // be set. The column name is taken from the selected item's text, not from e.Index. An
            // Indeterminate value matches neither case and changes nothing.
            string[] str = chl.SelectedItem.ToString().Split(':');
            switch (e.NewValue)
            {
                case CheckState.Checked:
                    this.dgvBook.Columns[str[0]].Visible = true;
                    break;
                case CheckState.Unchecked:
                    this.dgvBook.Columns[str[0]].Visible = false;
                    break;
            }
        }

        private void tsmisaveCurrentProfile_Click(object sender, EventArgs e)
        {
            // Declining the prompt skips saving, but the profile list is still refreshed at the
            // end.
            if (DialogResult.OK == MessageBox.Show(StringResources.Main_profchangedmes, StringResources.Main_profchanged, 
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.AddExtension = true;
                sfd.InitialDirectory = Application.StartupPath;
                sfd.DefaultExt = ".profile";
                if (cmbViewBook.SelectedItem != null)
                    sfd.FileName = ((FileInfo)cmbViewBook.SelectedItem).Name;
                sfd.Filter = "Table View Profile (*.profile)|*.profile";

                if (sfd.ShowDialog(this) == DialogResult.OK)
                {
                    List<PropertyColumn> serList = new List<PropertyColumn>();

                    // Every grid column is stored, including those the Columns dialog leaves out.
                    foreach (DataGridViewColumn item in dgvBook.Columns)
                    {
                        serList.Add(CreatePropertyColumn(item));                       
                    }

                    Program.serializationOperation.SaveSerializationObject(serList, sfd.FileName);
                }
                sfd.Dispose();
            }
            RefreshCMBView();
        }

        /// <summary>
        /// Builds a snapshot of one column that can be saved to a profile or written back to the
        /// column. The cell and header styles are copied into serialisable style objects; the
        /// column's own style objects are not stored.
        /// </summary>
        private PropertyColumn CreatePropertyColumn(DataGridViewColumn dgvc)
        {
            PropertyColumn pc = new PropertyColumn();
            DataGridViewCellSerializable dgvcs = new DataGridViewCellSerializable();
            dgvcs.ApplyStyle(dgvc.DefaultCellStyle);
            DataGridViewHeaderCellSerializable dgvhcs = new DataGridViewHeaderCellSerializable();
            dgvhcs.ApplyStyle(dgvc.HeaderCell.Style);

            pc.CustomDataGridViewCell = dgvcs;
            pc.CustomDataGridViewHeaderCell = dgvhcs;

            pc.ColumnFrozen = dgvc.Frozen;
            pc.ColumnVisible = dgvc.Visible;
            pc.HeaderText = dgvc.HeaderText;
            pc.WidthColumn = dgvc.Width;
            pc.ColumnName = dgvc.Name;
            pc.DisplayIndex = dgvc.DisplayIndex;
            // ImageLayout exists only on image columns, so it is recorded only for them and left
            // at its default otherwise.
            if (dgvc is DataGridViewImageColumn)
                pc.ImageLayout = ((DataGridViewImageColumn)dgvc).ImageLayout;

            return pc;
        }

        private void dgvBook_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
        {
            // Only table view keeps display indexes in step; thumbnail view ignores column state
            // changes.
            if (ThumbnailView) return;
            //Режим отображения таблицы
            if (e.StateChanged == DataGridViewElementStates.Visible)
            {
                dgvBook.SuspendLayout();
                // Only hiding a column triggers the adjustment; making one visible changes no
                // indexes here.
                if (!e.Column.Visible)
                    AdjustColumnsDisplayIndex(e.Column);
                dgvBook.ResumeLayout(false);
            }
        }

        /// <summary>
        /// Each pass takes the next visible column after eventColumn in display order and lowers
        /// its DisplayIndex by one. The loop ends once that column is the last visible column, or
        /// returns at once when no visible column follows eventColumn.
        /// </summary>
        private void AdjustColumnsDisplayIndex(DataGridViewColumn eventColumn)
        {
            // Adjust the DisplayIndex of the visible columns that follow 
            // e.Column.
            DataGridViewColumn dataGridViewColumn = null;
            do
            {
                dataGridViewColumn = dgvBook.Columns.GetNextColumn(eventColumn,
                    DataGridViewElementStates.Visible,
                    DataGridViewElementStates.None);

                if (dataGridViewColumn == null)
                {
                    return;
                }
                dataGridViewColumn.DisplayIndex = dataGridViewColumn.DisplayIndex - 1;
            }
            while (!dataGridViewColumn.Equals(
                dgvBook.Columns.GetLastColumn(DataGridViewElementStates.Visible,
                DataGridViewElementStates.None)));
        }

        /// <summary>
        /// The view mode has no field of its own; it is the Checked state of the toolbar button, so
        /// setting it also updates the button.
        /// </summary>
        private bool ThumbnailView
        {
            get
            {
                return tsbThumbView.Checked;
            }
            set
            {
                tsbThumbView.Checked = value;
            }
        }

        /// <summary>
        /// The branch follows the button's current Checked state: unchecked builds the table view,
        /// checked builds thumbnails. Any exception is shown in a message box, and the finally
        /// block still restores focus, scroll bars and layout.
        /// </summary>
        private void tsbThumbView_Click(object sender, EventArgs e)
        {
            try
            {
                cmbViewBook.Enabled = !this.ThumbnailView;
                ChangeViewCOntextMenuDG(this.ThumbnailView);
                if (!this.ThumbnailView)
                {                    
                    // When no profile is selected but profiles exist, the first one is chosen so
                    // the table view has a column layout to apply.
                    if (cmbViewBook.SelectedIndex == -1 && cmbViewBook.Items.Count > 0)
                                cmbViewBook.SelectedIndex = 0;
                    cmbViewBook_SelectedIndexChanged(this, null);
                }
                else
                {
                    dgvBook.SuspendLayout();
                    tlsbtnPanelthumbs.Enabled = true;
                    // The thumbnail build receives the current filter but no sort.
                    Customize.ThumbnailView_Build(bd.Filter, null, ref dgvBook, ref numColl, ref tbThumb);
                    dgvBook_CurrentCellChanged(dgvBook, null);
                    pCover.Visible = true;
                }                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                dgvBook.Focus();
                dgvBook.ScrollBars = ScrollBars.Both;
                dgvBook.ResumeLayout(false);
            }
        }

        /// <summary>
        /// flag is true in thumbnail view, where the column-profile commands have no table columns
        /// to act on, so they are disabled.
        /// </summary>
        private void ChangeViewCOntextMenuDG(bool flag)
        {
            tsmiaddColumns.Enabled = !flag;
            tsmiColumn.Enabled = !flag;
            tsmiresetCurrentColumnToDefault.Enabled = !flag;
            tsmisaveCurrentProfile.Enabled = !flag;
        }

        private void RefreshCMBView()
        {
            // The entries are FileInfo objects, shown and found by their file name.
            cmbViewBook.ComboBox.DisplayMember = "Name";
            // Files whose names FindString already matches in the list are skipped, so repeated
            // refreshes do not add duplicates. Entries are never removed here.
            foreach (FileInfo fileinfo in Program.serializationOperation.GetProfileFiles())
            {
                if (cmbViewBook.FindString(fileinfo.Name) == -1)
                    cmbViewBook.Items.Add(fileinfo);
            }
        }        

        /// <summary>
        /// Gives each book the Prefix_Id of every ISBN prefix that its ISBN_10 starts with. For
        /// prefix 5-17 the filter is "ISBN_10 LIKE '5-17%'"; single quotes in a prefix are doubled
        /// to keep the filter valid. A book matching several prefixes keeps the id of the last one
        /// in ISBNPrefix order.
        /// </summary>
        private void SetBooksPrefixId_Click(object sender, EventArgs e)
        {
            foreach (DataRow item in Program.ds.ISBNPrefix)
            {
                DataRow[] dr = Program.ds.Books.Select("ISBN_10 LIKE '" + item["Prefix"].ToString().Replace("'", "''") + "%'");

                foreach (DataRow drr in dr)
                {
                    drr["Prefix_Id"] = Convert.ToInt32(item["Prefix_Id"]);
                }
            }

            // Only modified rows are collected; when nothing changed, GetChanges returns null and
            // the method ends without touching the database.
            using (DataSet1 ds = Program.ds.GetChanges(DataRowState.Modified) as DataSet1)
            {
                if (ds == null)
                    return;

                using (DataSet1.BooksDataTable dt = ds.Tables["Books"] as DataSet1.BooksDataTable)
                {
                    if (dt == null)
                        return;

                    try
                    {
                        // Only the Books table of the changes is written back. On success the
                        // in-memory Books rows are accepted; on failure all pending Books changes
                        // are rejected, including edits not made by this method.
                        BooksDataTableAdapter ada = new BooksDataTableAdapter(Program.strFile);
                        ada.Update(dt);
                        Program.ds.Books.AcceptChanges();
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(StringResources.AEM_errorsavebook.Replace(@"\r\n", "\r\n") + ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Program.ds.Books.RejectChanges();
                    }
                }
            }
        }

        private void tsmiAddBookFormFolder_Click(object sender, EventArgs e)
        {
            using (Scan.FolderScan sf = new Scan.FolderScan())
            {
                sf.Text = tsmiAddBookFormFolder.Text.Remove(tsmiAddBookFormFolder.Text.Length - 3, 3);
                sf.Icon = Program.BitmapToIcon(Resources.image_folderbook);
                sf.ShowDialog(this);
            }
            // The grid is refreshed after the dialog closes, so books added by the folder scan
            // show up.
            RefreshDataGridView();
        }

        private void btnOpenBook_Click(object sender, EventArgs e)
        {
            try
            {
                // tsLeft.Tag must hold the current book's id as an int; any other value makes the
                // click do nothing.
                if (tsLeft.Tag != null && tsLeft.Tag is int)
                {
                    GetParametersBook gpb = new GetParametersBook(Convert.ToInt32(tsLeft.Tag));
                    string filename = gpb.Location;
                    if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
                    {
                        try
                        {
                            // The file is opened with the program the system associates with it.
                            System.Diagnostics.Process.Start(filename);
                            return;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    // When the file is missing but a drive is recorded, the user is asked to
                    // insert that disk. OK calls this handler again, so the prompt repeats until
                    // the file is found, the user cancels, or no drive is recorded. With no file
                    // and no drive, nothing happens.
                    if (gpb.LocationDrive != null)
                    {
                        DialogResult dr =
                        MessageBox.Show(StringResources.BookEdit_insertdisk + gpb.LocationDrive, StringResources.BookEdit_fnf,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        if (dr == DialogResult.OK)
                        {
                            btnOpenBook_Click(this, null);
                            return;
                        }
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCopyBook_Click(object sender, EventArgs e)
        {
            if (tsLeft.Tag != null && tsLeft.Tag is int)
            {
                GetParametersBook gpb = new GetParametersBook(Convert.ToInt32(tsLeft.Tag));
                string filename = gpb.Location;
                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    fbd.ShowNewFolderButton = true;
                    fbd.Description = StringResources.BookEdit_fbd_Description;
                    // The dialog result is not checked; a cancelled dialog normally leaves
                    // SelectedPath empty, and the copy is then skipped.
                    fbd.ShowDialog(this);
                    if (!string.IsNullOrEmpty(fbd.SelectedPath) && Directory.Exists(fbd.SelectedPath))
                    {
                        try
                        {
                            string strcopyfile = Path.Combine(fbd.SelectedPath, Path.GetFileName(filename));
                            // File.Copy does not overwrite, so an existing file of the same name
                            // in the target folder makes it throw, and the message is shown.
                            File.Copy(filename, strcopyfile);
                            MessageBox.Show(StringResources.Main_filebeencopy.Replace(@"\r\n", "\r\n") + strcopyfile, 
                                StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }
    }
}
