/*
 * Event handlers on the main form that connect the book grid and the navigation tree. Selecting a
 * tree node builds a row-filter expression from the node's Tag type and applies it to the binding
 * source `bd`. In list view this filters the grid; in thumbnail view the grid is rebuilt through
 * `Customize.ThumbnailView_Build`. Changing the current cell redraws the properties panel for the
 * selected book. Double-clicking opens `BookEdit`, whose navigation buttons move the main grid's
 * selection and rebind the dialog through the shared `be` field, which is set only while the
 * dialog is open.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;

namespace solmeren
{
	public partial class MainForm : Form
	{
		private void dgvBook_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Formatting runs for every cell the grid paints. Rows that are not on screen are
			// skipped so the database lookups below run only for visible rows.
			if(!dgvBook.Rows[e.RowIndex].Displayed)
				return;
			
			// List view puts one book in each row, keyed by the Book_Id column. Thumbnail view
			// puts one book in each cell, and the cell's Tag holds that book's id.
			if(!ThumbnailView)
			{
				if(dgvBook.Columns[e.ColumnIndex].Name == "Authors" && dgvBook.Rows[e.RowIndex].Cells["Book_Id"].Value != null)
				{
					// Author names are not stored in the row. They are built for each painted
					// Authors cell from the book id.
					GetParametersBook gpb = new GetParametersBook(	Convert.ToInt32(dgvBook.Rows[e.RowIndex].Cells["Book_Id"].Value));
					e.Value = gpb.AuthorsToString();
					gpb = null;
				}
				
				if(dgvBook.Columns[e.ColumnIndex].Name == "Check")
				{
					SelectedBooks sbsearch = new SelectedBooks();
					sbsearch.Book_Id = Convert.ToInt32(dgvBook.Rows[e.RowIndex].Cells["Book_Id"].Value);
					sbsearch.Checked = true;
					// Contains relies on SelectedBooks equality, so the probe must set Book_Id and
					// Checked just as stored entries do.
					// Setting the value repaints the cell, so it is set only when it changes.
					bool check = selectedbooks.Contains(sbsearch);
					if(!check.Equals(dgvBook.Rows[e.RowIndex].Cells["Check"].Value))
						dgvBook.Rows[e.RowIndex].Cells["Check"].Value = check;
				}
				
				if(dgvBook.Columns[e.ColumnIndex].Name == "Title" && Properties.Settings.Default.bDisplayTitleFileExists)
				{
					GetParametersBook gpb = new GetParametersBook(	Convert.ToInt32(dgvBook.Rows[e.RowIndex].Cells["Book_Id"].Value));
					
					// A book with no Location, or whose file is not on disk, gets its Title
					// painted in the configured colour both when selected and when not.
					if(gpb.Location == null || !File.Exists(gpb.Location))
						dgvBook.Rows[e.RowIndex].Cells["Title"].Style.SelectionForeColor = dgvBook.Rows[e.RowIndex].Cells["Title"].Style.ForeColor = Properties.Settings.Default.cTitleFileExists;
					gpb = null;
				}
			}
			else
			{
				// Only cells that carry a book id and have no image yet are loaded. After the
				// first pass the cell value is set, so later repaints skip the disk or blob work.
				if(	dgvBook.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null && dgvBook.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
				{
					if(!dgvBook.Rows[e.RowIndex].Displayed)
						return;
					
					DataRow dr = Program.ds.Books.FindByBook_Id(Convert.ToInt32(dgvBook.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag));
					
					if(dr != null)
					{
					//miniatura z pliku
					//miniatura z pliku
					//miniatura z pliku
					if(Properties.Settings.Default.bDisplayThumbs)
					{
						string frontPath = null;
						// The cover path is the drive letter for Drive_Front joined to the stored
						// Front path. When either column is DBNull the path stays null, and
						// File.Exists returns false for null, so no file is read.
						if(!Convert.IsDBNull(dr["Front"]) && !Convert.IsDBNull(dr["Drive_Front"]))
							frontPath =	GetParametersBook.GetDriveLetter(Convert.ToInt32(dr["Drive_Front"])) + dr["Front"].ToString();
						if(File.Exists(frontPath))
						{
							// The file is decoded, re-encoded to JPEG in memory and then disposed.
							// The cell image therefore comes from a byte copy and does not keep
							// the cover file open.
							Image I = Image.FromFile(frontPath);
							MemoryStream ms2 = new MemoryStream();
							I.Save(ms2, System.Drawing.Imaging.ImageFormat.Jpeg);
							I.Dispose();
							e.Value = Image.FromStream(new MemoryStream(ms2.ToArray()));
							ms2.Flush();
							ms2.Close();
						}
					}
					else
					//miniatura z bazy
					//miniatura z bazy
					   if(!Convert.IsDBNull(dr["Thumbs"]) && dr["Thumbs"] != null)
						{
							Image I = null;
							// The stored thumbnail bytes are decoded and passed to DropShadowImage
							// while the stream is still open.
							using (MemoryStream memstr = new MemoryStream((Byte[])dr["Thumbs"]))
							{
								I = Image.FromStream(memstr);
								e.Value  = Customize.DropShadowImage(I);
								memstr.Flush();
								memstr.Close();

							}
						}
						else
						{
							// Books with no stored thumbnail get the default book icon.
							e.Value = Properties.Resources.book_blue;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Replays a double-click on the current cell. Callers must make sure a current cell
		/// exists, because its indexes are read directly.
		/// </summary>
		private void DoubleClickCurrentCell()
		{
			dgvBook_CellDoubleClick(dgvBook, new DataGridViewCellEventArgs(dgvBook.CurrentCell.ColumnIndex, dgvBook.CurrentCell.RowIndex));
		}
		
		/// <summary>
		/// Opens `BookEdit` for the book under the current cell. Thumbnail view takes the id from
		/// the cell Tag; list view takes it from the binding source's current row. In both cases
		/// the dialog's first, previous, next and last buttons are wired to this form's handlers,
		/// which move the main grid and rebind the dialog.
		/// </summary>
		private void dgvBook_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if(dgvBook.CurrentCell == null)
				return;
			
			if(ThumbnailView && dgvBook.CurrentCell.Tag != null)
			{
				be = new BookEdit();
				DataGridViewSelectedCellCollection SelectedCells;
				SelectedCells = this.dgvBook.SelectedCells; 
				int rowIndex = -1, columnIndex=-1;
				// The first selected cell's position is remembered, because the thumbnail grid is
				// rebuilt after a save.
				if (SelectedCells != null && SelectedCells.Count > 0) 
				{
					rowIndex = SelectedCells[0].RowIndex;
					columnIndex = SelectedCells[0].ColumnIndex;

				}
				
				be.Icon = Program.BitmapToIcon(Properties.Resources.book_blue_preferences);
				be.Book_Id = Convert.ToInt32(dgvBook.CurrentCell.Tag);
				
				be.tsbPrev.Click += new System.EventHandler(tsbPrev_Click);
				be.tsbNext.Click += new System.EventHandler(tsbNext_Click);
				be.tsbtnFirst.Click += new System.EventHandler(tsbtnFirs_Click);
				be.tsbtnLast.Click += new System.EventHandler(tsbtnLast_Click);
					
				if(be.ShowDialog() == DialogResult.OK )
				{
				    if(dgvBook.CurrentCell != null)
				    {
				    		// Rebuilding the grid after a save drops the selection; it is restored
				    		// from the indexes saved before the dialog, when there was one.
				    		Customize.ThumbnailView_Build(bd.Filter, bd.Sort, ref dgvBook, ref numColl, ref tbThumb);
	
						if(rowIndex >= 0 && columnIndex >= 0)
						{
							dgvBook.CurrentCell = dgvBook.Rows[rowIndex].Cells[columnIndex];
						}
						
						// Called directly so the properties panel shows the saved data for the
						// restored cell.
						dgvBook_CurrentCellChanged(this, null);
	
				    }
				}
					
				be.Dispose();
				be = null;
					
				return;
			}
			
			// Header clicks (index -1) and clicks in the Check column do not open the editor, so
			// ticking a book does not also start an edit.
			if(!ThumbnailView && e.ColumnIndex != -1 && dgvBook.Columns[e.ColumnIndex].Name != "Check" && e.RowIndex != -1)
			{
				// In list view the book id comes from `bd.Current`, not from the clicked cell. The
				// grid is bound to `bd`, so the two point at the same row.
				DataRowView drbind = (DataRowView)bd.Current;
				DataRow drcurrent = drbind.Row;
				
					int bookId = Convert.ToInt32(drcurrent["Book_Id"]);
					be = new BookEdit();
					be.Icon = Program.BitmapToIcon(Properties.Resources.book_blue_preferences);
					be.Book_Id = bookId;
					
					be.tsbPrev.Click += new System.EventHandler(tsbPrev_Click);
					be.tsbNext.Click += new System.EventHandler(tsbNext_Click);
					be.tsbtnFirst.Click += new System.EventHandler(tsbtnFirs_Click);
					be.tsbtnLast.Click += new System.EventHandler(tsbtnLast_Click);
					
					if(be.ShowDialog() == DialogResult.OK)
					{
					    if(dgvBook.CurrentCell != null)
					    {
						dgvBook_CurrentCellChanged(this, null);
					    }
					}
					
					// Repaints the grid so the Authors and Title formatting picks up any edits
					// made in the dialog.
					dgvBook.Refresh();
					
					be.Dispose();
					be = null;
				
				dgvBook.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
			}
		}
		
		/// <summary>
		/// Saves the grid's sort as "Column ASC" or "Column DESC", for example "Title DESC". If the
		/// grid reports no sort order, the bare column name is saved.
		/// </summary>
		private void dgvBook_Sorted(object sender, EventArgs e)
		{
			string sortText = dgvBook.SortedColumn.Name;

			// Sorting on Date_Add is turned into a sort on Book_Id. Each such sort flips the saved
			// Book_Id direction (ASC becomes DESC and the reverse) and is applied to `bd`
			// directly.
			if(dgvBook.SortedColumn.Name == "Date_Add")
			{
				if(Properties.Settings.Default.txtSort == "Book_Id ASC")
					sortText = "Book_Id DESC";
				else
					sortText = "Book_Id ASC";
				bd.Sort = sortText;
			}
			else
			{
				switch(dgvBook.SortOrder)
				{
					case SortOrder.Ascending:
						sortText += " ASC";
						break;
					
					case SortOrder.Descending:
						sortText += " DESC";
						break;
				}
			}
			
			Properties.Settings.Default.txtSort = sortText;
			Properties.Settings.Default.Save();
			
			dgvBook.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
		}
		
		/// <summary>
		/// Moves the main grid to the first book using the toolbar handler, then rebinds the open
		/// editor to the new current book. In list view the id is read from cell 0 of the current
		/// row; in thumbnail view it comes from the cell Tag.
		/// </summary>
		private void tsbtnFirs_Click(object sender, EventArgs e)
		{
			tsbtnFirst_Click(this, EventArgs.Empty);
			// Returns when no editor is open, so these handlers are harmless if fired outside the
			// dialog.
			if(be == null) return;
			if(!ThumbnailView)
				be.FormBinding(Convert.ToInt32(dgvBook.CurrentRow.Cells[0].Value));
			else
				be.FormBinding(Convert.ToInt32(dgvBook.CurrentCell.Tag));
		}
		
		/// <summary>
		/// Same as the first-book handler, but moves to the last book.
		/// </summary>
		private void tsbtnLast_Click(object sender, EventArgs e)
		{
			tsbtnEnd_Click(this, EventArgs.Empty);
			if(be == null) return;
			if(!ThumbnailView)
				be.FormBinding(Convert.ToInt32(dgvBook.CurrentRow.Cells[0].Value));
			else
				be.FormBinding(Convert.ToInt32(dgvBook.CurrentCell.Tag));
			
		}
		
		/// <summary>
		/// Same pattern, advancing one book.
		/// </summary>
		private void tsbNext_Click(object sender, EventArgs e)
		{
			tsbtnRight_Click(this, EventArgs.Empty);
			if(be == null) return;
			if(!ThumbnailView)
				be.FormBinding(Convert.ToInt32(dgvBook.CurrentRow.Cells[0].Value));
			else
				be.FormBinding(Convert.ToInt32(dgvBook.CurrentCell.Tag));
		}
		
		/// <summary>
		/// Same pattern, going back one book.
		/// </summary>
		private void tsbPrev_Click(object sender, EventArgs e)
		{
			tsbtnLeft_Click(this, EventArgs.Empty);
			if(be == null) return;
			if(!ThumbnailView)
				be.FormBinding(Convert.ToInt32(dgvBook.CurrentRow.Cells[0].Value));
			else
				be.FormBinding(Convert.ToInt32(dgvBook.CurrentCell.Tag));
		}
		
		/// <summary>
		/// Clicking a Check cell flips its value and keeps `selectedbooks` in step. A newly ticked
		/// book is added once; an unticked one is removed. The status bar is then recounted.
		/// </summary>
		private void dgvBook_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if(dgvBook.Columns[e.ColumnIndex].Name == "Check" && e.RowIndex != -1)
				if(!Convert.IsDBNull(dgvBook.Rows[e.RowIndex].Cells["Check"].Value))
				{
					// The new value is the opposite of what the cell currently displays. This
					// works even when the underlying Value is still unset.
					dgvBook.Rows[e.RowIndex].Cells["Check"].Value = !(bool)dgvBook.Rows[e.RowIndex].Cells["Check"].FormattedValue;
					SelectedBooks sb = new SelectedBooks();
					sb.Book_Id = Convert.ToInt32(dgvBook.Rows[e.RowIndex].Cells["Book_Id"].Value);
					sb.Checked = true;
					if((bool)dgvBook.Rows[e.RowIndex].Cells["Check"].Value && !selectedbooks.Contains(sb))
						selectedbooks.Add(sb);
					else
						selectedbooks.Remove(sb);
					
					SelectedBooksStatistics();
					
				}
		}
		
		/// <summary>
		/// Totals Size_Nature over the ticked books that still exist in the Books table. Null,
		/// DBNull and zero sizes are skipped.
		/// </summary>
		private void SelectedBooksStatistics()
		{
			long size = 0;
			foreach(SelectedBooks sb in this.selectedbooks)
			{
				DataRow drf = Program.ds.Books.FindByBook_Id(sb.Book_Id);
				
				if(drf != null)
					if(drf["Size_Nature"] != null && !Convert.IsDBNull(drf["Size_Nature"]) && Convert.ToInt32(drf["Size_Nature"]) != 0)
					size += Convert.ToInt64(drf["Size_Nature"]);
			}
			
			// The total is integer-divided by 1024 twice, so it is truncated. For example, a total
			// of 3,000,000 is shown as 2.
			tsslSelectedBooks.Text =  String.Format(StringResources.Main_markedstat, selectedbooks.Count, (size / 1024 / 1024));
		}
		
		/// <summary>
		/// Sets `BookId` from the new current cell and redraws the properties panel. Layout is
		/// suspended during the redraw so the panel's controls are laid out once.
		/// </summary>
		private void dgvBook_CurrentCellChanged(object sender, EventArgs e)
		{
			if(this.dgvBook.CurrentCell == null)
				return;
			
			this.BookId = 0;
			
			
			if(this.ThumbnailView)
			{
				this.BookId = Convert.ToInt32(dgvBook.CurrentCell.Tag);
				scProperties.Panel2.SuspendLayout();

				dbp.DrawBookPropertiesPanel(this.BookId, pbp, pbCover, pbBackCover, pArrow, flipPanel,lblArrow, tsLeft);
				
				flipPanel.Visible = true;
				
				scProperties.Panel2.ResumeLayout(false);
				scProperties.Panel2.PerformLayout();
				
				// Thumbnail cells are numbered row by row. With 4 columns, row 2 column 1 gives
				// 2*4+1 = 9, which is shown as book 10. Empty cells past the last book (pos >=
				// Count) leave the status text unchanged.
				int pos = dgvBook.CurrentCell.RowIndex * dgvBook.ColumnCount + dgvBook.CurrentCell.ColumnIndex;
				if(pos < bd.Count)
					tsslDisplaybooks.Text =  String.Format(StringResources.Main_currenttotal, pos+1, bd.Count);
			}
			else
			{
				if(!dgvBook.CurrentCellAddress.IsEmpty)
				{
					// Nothing is drawn when the binding source has no current row, for example
					// under a filter that matches no books.
					if(bd.Current == null) return;
					DataRowView dvv = (DataRowView)bd.Current;
					
					this.BookId = Convert.ToInt32(dvv["Book_Id"]);
					
					scProperties.Panel2.SuspendLayout();

					dbp.DrawBookPropertiesPanel(this.BookId, pbp, pbCover, pbBackCover, pArrow, flipPanel,lblArrow, tsLeft);
					
					scProperties.Panel2.ResumeLayout(false);
					scProperties.Panel2.PerformLayout();
				}
			}
		}

		/// <summary>
		/// Refreshes the tree before the filter work in the node handler, so the new selection is
		/// painted first.
		/// </summary>
		private void tvMain_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			this.tvMain.Refresh();
			tvMainNode_AfterSelect(sender, e);
		}
		
		/// <summary>
		/// Depth-first collection of the ids of every genre below `gen_id` into `algenre`. Each
		/// child's id is added before its own children are visited. Callers clear `algenre` first.
		/// </summary>
		private void GenreFilter(string gen_id)
		{
			DataRow[] drs = Program.ds.Genre.Select("Parent_Id = " + gen_id);
			
			if(drs != null && drs.Length > 0)
			{
				foreach(DataRow dr in drs)
				{
					this.algenre.Add(dr["Gen_Id"].ToString());
					GenreFilter(dr["Gen_Id"].ToString());
				}
			}
		}
		
		/// <summary>
		/// Resets the Edit and Managed menu items, shows the node's path, and turns the selected
		/// node into a filter for `bd`. The filter depends on the node's Tag type and depth; a null
		/// filter shows all books.
		/// </summary>
		private void tvMainNode_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			tsmiEdit.Text = StringResources.Main_editmode;
			tsmiEdit.Image = null;
			tsmiEdit.Enabled = false;
			
			tsmiManaged.Text = StringResources.Main_managedlist;
			tsmiManaged.Image = null;
			tsmiManaged.Enabled = false;
			
			lblMainPath.Text = StringResources.Main_db + e.Node.FullPath.Replace("\\"," > ");
			pbMainlblIcon.Image = imageListTreeView.Images[e.Node.ImageIndex];
				
			this.dgvBook.SuspendLayout();
			string strFilter = null;
			
			// The node whose text equals `filename` stands for the whole database, so the filter
			// is removed.
			if (string.Compare(e.Node.Text, filename) == 0)
			{
				bd.RemoveFilter();
				
				if(this.ThumbnailView)
				{	
			        	Customize.ThumbnailView_Build(strFilter, bd.Sort, ref dgvBook, ref numColl, ref tbThumb);
			        	dgvBook_CurrentCellChanged(this.dgvBook, null);
				}
				
				else
				{
					dgvBook.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
				}
			}
			else
			{
				// String Tags name drive nodes. Nodes below level 2 are folders under a drive;
				// otherwise a Tag with two colons is itself a drive node. In both cases the drive
				// id is the second colon-separated part of the drive node's Tag.
				if (e.Node.Tag is string && (e.Node.Level > 2 || System.Text.RegularExpressions.Regex.IsMatch(e.Node.Tag.ToString(), ":.*:")))
				{
					if (e.Node.Level > 2)// если "глубокая" директория
					{
						string[] pathSegments = e.Node.FullPath.Split('\\');//разбиваем путь текущей ноды на фрагменты
						
						string s = null;
						
						// The first three path segments belong to the root, section and drive
						// nodes; the rest form the folder path relative to the drive, joined with
						// the system's separator as stored, e.g. "Root\Drives\D\Books\Sci" gives "Books\Sci\".
						for (int i = 3; i < pathSegments.Length; i++)// начинаем с 3-его элемента, т.к. первые три - "БАЗА ДАННЫХ" и т.д.
						{
							s += pathSegments[i] + Path.DirectorySeparatorChar;
						}
						
						TreeNode tn = e.Node;

						// Climbs one parent for each folder segment, ending on the drive node. For
						// "Root\Drives\D\Books\Sci", two steps lead from Sci to D.
						for (int i = 3; i < pathSegments.Length; i++)
						{
							tn = tn.Parent;
						}

						string[] tagParts = tn.Tag.ToString().Split(':');
						// '[', ']', '*' and '%' of a folder name are bracketed so that LIKE takes them as text.
						strFilter = "Location LIKE '" + (s == null ? null : System.Text.RegularExpressions.Regex.Replace(s.Replace("'", "''"), @"[\[\]*%]", "[$0]")) + "*' AND Drive_Id = " + tagParts[1];
					}
					else//если 3-го узла
					{
						string[] tagParts = e.Node.Tag.ToString().Split(':');
						strFilter = "Drive_Id = " + tagParts[1];
					}
				}
				else if (e.Node.Tag is DirectoryInfo || e.Node.Tag is LogicalDrives)
				{
					DirectoryInfo DI;
					
					if(e.Node.Tag is LogicalDrives)
					{
						LogicalDrives ld = (LogicalDrives)e.Node.Tag;
						DI = new DirectoryInfo(ld.Letter);
					}
					else
					{
						DI = (DirectoryInfo)e.Node.Tag;
					}
					
					// Tree nodes for real disk folders show the books whose stored file name
					// matches a file in that folder. The match is recorded in each book's Sources
					// column, and the rows are then filtered on it.
					FileInfo[] fis = DI.GetFiles();

					// While every book's Sources value is rewritten below, the view is held on a
					// filter that matches no rows.
					bd.Filter = "Book_Id = -1";

					foreach (DataRow drAdd in Program.ds.Books)
					{
						drAdd["Sources"] = false;
					}

					foreach (FileInfo fi in fis)
					{
						string fileName = fi.Name;
						foreach (DataRow dr in Program.ds.Books.Rows)
						{
							string bookFileName = Path.GetFileName(dr["Location"].ToString());
							// Interned strings with equal text are the same object, so this is an
							// exact, case-sensitive name comparison. Every book is checked against
							// every file in the folder.
							if (object.ReferenceEquals(string.Intern(bookFileName), string.Intern(fileName)))
							{
								dr["Sources"] = true;
							}
						}
					}

					strFilter = "Sources = 'true'";
				}
				else
				{
					// Category nodes show all books that have a value in the category's id column,
					// for example "Ser_Id>0". The Authors category sets no filter.
					if (e.Node.Tag is ManagedLists.EType)
					{
						ManagedLists.EType listType = (ManagedLists.EType)e.Node.Tag;

						switch (listType)
						{
							case ManagedLists.EType.Genre:
								tsmiManaged.Text = StringResources.Managed_Genre_Text;
								tsmiManaged.Image = Properties.Resources.box_closed;
								tsmiManaged.Enabled = true;

								strFilter = Type_Id((ManagedLists.EType)e.Node.Tag) + ">0";
								break;

							case ManagedLists.EType.Series:
								tsmiManaged.Text = StringResources.Managed_Series_Text;
								tsmiManaged.Image = Properties.Resources.books;
								tsmiManaged.Enabled = true;
								
								strFilter = Type_Id((ManagedLists.EType)e.Node.Tag) + ">0";
								break;

							case ManagedLists.EType.Publishers:
								tsmiManaged.Text = StringResources.Managed_Publisher_Text;
								tsmiManaged.Image = Properties.Resources.house;
								tsmiManaged.Enabled = true;
								
								strFilter = Type_Id((ManagedLists.EType)e.Node.Tag) + ">0";
								break;

							case ManagedLists.EType.Location:
								strFilter = "Drive_Id > 0";
								break;

							case ManagedLists.EType.Authors:
								tsmiManaged.Text = StringResources.Main_managedauthors;
								tsmiManaged.Image = Properties.Resources.users2;
								tsmiManaged.Enabled = true;
								break;
						}
					}

					else if (e.Node.Tag is DataSet1.PublishersRow && e.Node.Parent != null && e.Node.Parent.Tag is DataSet1.GenreRow)
					{
						if(e.Node.Parent.Tag is DataSet1.GenreRow)
						{
							tsmiEdit.Text = StringResources.Main_editpub;
							tsmiEdit.Image = Properties.Resources.house;
							tsmiEdit.Enabled = true;
							
							tsmiManaged.Text = StringResources.Main_editpub;
							tsmiManaged.Image = Properties.Resources.house;
							tsmiManaged.Enabled = true;
							
							DataRow[] drGen_Id = Program.ds.Genre.Select("Name = '"+ e.Node.Parent.Text.Replace("'","''") +"'");
								
							if(drGen_Id != null && drGen_Id.Length > 0)
							{
								e.Node.Parent.Tag = drGen_Id[0];
							}
						}
						DataRow dr1 = e.Node.Tag as DataRow;
						DataRow dr2 = e.Node.Parent.Tag as DataRow;
						
						strFilter = "Gen_Id = " + dr2["Gen_Id"].ToString() + " AND Pub_Id = " + dr1["Pub_Id"].ToString();
					}
						
					else if (e.Node.Tag is DataSet1.GenreRow)
					{
						tsmiEdit.Text = StringResources.Main_editgenre;
						tsmiEdit.Image = Properties.Resources.box_closed;
						tsmiEdit.Enabled = true;
							
						tsmiManaged.Text = StringResources.Managed_Genre_Text;
						tsmiManaged.Image = Properties.Resources.box_closed;
						tsmiManaged.Enabled = true;

						// A genre shows its own books and the books of all genres below it. For
						// example, genre 5 with children 7 (itself parent of 12) and 9 gives
						// "Gen_Id = 5 OR Gen_Id = 7 OR Gen_Id = 12 OR Gen_Id = 9".
						DataRow dr = e.Node.Tag as DataRow;
						
						//с учетом рекурсии надо добавить потомков + потомки потомков и.т.д.
						algenre.Clear();
						GenreFilter(dr["Gen_Id"].ToString());
						
						strFilter = "Gen_Id = " + dr["Gen_Id"].ToString();
						
						for(int i = 0; i < algenre.Count; i++)
						{
							strFilter += " OR Gen_Id = " + algenre[i].ToString();
						}	
					}
	
					else if (e.Node.Tag is DataSet1.BooksRow)
					{
						DataRow dr = e.Node.Tag as DataRow;

						strFilter = "Book_Id = " + dr["Book_Id"].ToString();
					}
	
					else if (e.Node.Tag is DataSet1.Book_AuthorRow)
					{
						tsmiEdit.Text = StringResources.Main_editauthor;
						tsmiEdit.Image = Properties.Resources.users2;
						tsmiEdit.Enabled = true;
						
						tsmiManaged.Text = StringResources.Main_managedauthors;
						tsmiManaged.Image = Properties.Resources.users2;
						tsmiManaged.Enabled = true;
						
						// The node's Tag is replaced with the first Book_Author row of the first
						// author whose Name equals the node text. This happens only when such a
						// row exists.
						DataRow[] drAuthors = Program.ds.Authors.Select("Name = '" + e.Node.Text.Replace("'","''") + "'");
						
						if(drAuthors != null && drAuthors.Length > 0)
						{
							DataRow[] drBA = Program.ds.Book_Author.Select("Author_Id = " + drAuthors[0]["Author_Id"].ToString());
							if (drBA != null && drBA.Length > 0)
							{
								e.Node.Tag = drBA[0];
							}
						}
						
						DataRow dr = e.Node.Tag as DataRow;

						// The filter starts as a match-nothing value and is replaced by the
						// author's book ids. For example, books 3 and 8 give "Book_Id = 3 OR
						// Book_Id = 8"; an author with no books shows none.
						strFilter = "Book_Id = -1";

						DataRow[] drs = Program.ds.Book_Author.Select("Author_Id =" + dr["Author_Id"].ToString());
					
						if (drs != null)
						{
							foreach (DataRow d in drs)
							{
								if (strFilter == "Book_Id = -1")
									strFilter = "Book_Id = " + d["Book_Id"].ToString();
								else
									strFilter += " OR Book_Id = " + d["Book_Id"].ToString();
							}
						}
					}
					// ниже заработает для узлов первого уровня - книги, авторы и.т.д. по всей БД
					else if (e.Node.Parent != null && e.Node.Parent.Tag is ManagedLists.EType)
					{
						// Children of category nodes. Under Books, a node matches titles that
						// start with its text. Under Authors, a node shows no books. Under Years,
						// a node matches that year's dates. Series and publisher rows match on
						// their id column.
						ManagedLists.EType listType = (ManagedLists.EType)e.Node.Parent.Tag;

						switch (listType)
						{
							case ManagedLists.EType.Books:
								strFilter = "Title LIKE '" + e.Node.Text.Replace("'","''") + "*'";
								break;

							case ManagedLists.EType.Authors:
								tsmiEdit.Text = StringResources.Main_editauthor;
								tsmiEdit.Image = Properties.Resources.users2;
								tsmiEdit.Enabled = true;
								
								tsmiManaged.Text = StringResources.Main_managedauthors;
								tsmiManaged.Image = Properties.Resources.users2;
								tsmiManaged.Enabled = true;
								
								strFilter = "Book_Id =-1";
								break;

							case ManagedLists.EType.Years:
								// The year range as #month/day/year# date literals, which the
								// filter reads the same in every culture.
								strFilter = "Date <= #12/31/" + e.Node.Text + "# AND Date >= #01/01/" + e.Node.Text + "#";
								break;

							case ManagedLists.EType.Series:
								if (e.Node.Tag is DataSet1.SeriesRow)
								{
									tsmiEdit.Text = StringResources.Main_editser;
									tsmiEdit.Image = Properties.Resources.books;
									tsmiEdit.Enabled = true;
									
									tsmiManaged.Text = StringResources.Managed_Series_Text;
									tsmiManaged.Image = Properties.Resources.books;
									tsmiManaged.Enabled = true;
										
									DataSet1.SeriesRow dr1 = e.Node.Tag as DataSet1.SeriesRow;

									// The id column name comes from `Type_Id`, and its value is
									// read from the node's own row, for example "Ser_Id = 4".
									strFilter = Type_Id((ManagedLists.EType)e.Node.Parent.Tag) + " = " + dr1[Type_Id((ManagedLists.EType)e.Node.Parent.Tag)];
								}
								break;

							case ManagedLists.EType.Publishers:
								if (e.Node.Tag is DataSet1.PublishersRow)
								{
									tsmiEdit.Text = StringResources.Main_editpub;
									tsmiEdit.Image = Properties.Resources.house;
									tsmiEdit.Enabled = true;
									
									tsmiManaged.Text = StringResources.Managed_Publisher_Text;
									tsmiManaged.Image = Properties.Resources.house;
									tsmiManaged.Enabled = true;
									
									DataRow dr1 = e.Node.Tag as DataRow;

									strFilter = Type_Id((ManagedLists.EType)e.Node.Parent.Tag)
												+ " = " + dr1[Type_Id((ManagedLists.EType)e.Node.Parent.Tag)];
								}
								break;
						}
					}
				}
			}
			// In thumbnail view the grid is rebuilt only when the filter text changes, and then
			// the properties panel is redrawn for the new current cell.
			if (this.ThumbnailView && bd.Filter != strFilter)
			{
				bd.Filter = strFilter;
			
				Customize.ThumbnailView_Build(strFilter, bd.Sort, ref dgvBook, ref numColl, ref tbThumb);
				dgvBook_CurrentCellChanged(this.dgvBook, null);
			}
			else if (bd.Filter != strFilter || strFilter == "Sources = 'true'")
			{
					bd.Filter = "Book_Id = -1";
					bd.Filter = strFilter;
					
				dgvBook.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
			}
			this.dgvBook.ResumeLayout();
		}

		/// <summary>
		/// Double-clicking a book node in the tree opens the editor for the grid's current book. It
		/// passes the first selected cell, or -1 indexes when nothing is selected.
		/// </summary>
		private void tvMain_DoubleClick(object sender, System.EventArgs e)
		{
			TreeNode tn = tvMain.SelectedNode;
			if (tn != null && tn.Tag is DataSet1.BooksRow)
			{
				DataGridViewSelectedCellCollection SelectedCells;
				SelectedCells = this.dgvBook.SelectedCells; 
				int rowIndex = -1, columnIndex = -1;
				if (SelectedCells != null && SelectedCells.Count > 0) 
				{
					rowIndex = SelectedCells[0].RowIndex;
					columnIndex = SelectedCells[0].ColumnIndex;

				}
				
				
				dgvBook_CellDoubleClick(this, new DataGridViewCellEventArgs(columnIndex, rowIndex));
			}
		}

		#region ManagedLists
		/// <summary>
		/// Opens the managed-list dialog that fits the selected node, whether the node is a
		/// category or a genre, series, publisher or author row.
		/// </summary>
		private void tsmiManaged_Click(object sender, System.EventArgs e)
		{
			TreeNode tn = tvMain.SelectedNode;
			if (tn == null)
				return;

			if (tn.Tag is ManagedLists.EType)
			{
				switch ((ManagedLists.EType)tn.Tag)
				{
					case ManagedLists.EType.Genre:
						tsbtnManagedGenre_Click(sender, e);
						break;

					case ManagedLists.EType.Series:
						tsbtnSeriesList_Click(sender, e);
						break;

					case ManagedLists.EType.Publishers:
						tcbtnManagedPubList_Click(sender, e);
						break;

					case ManagedLists.EType.Authors:
						tsbtnAuthors_Click(sender, e);
						break;
				}
			}

			if (tn.Tag is DataSet1.Book_AuthorRow)
				tsbtnAuthors_Click(sender, e);

			if (tn.Tag is DataSet1.SeriesRow)
				tsbtnSeriesList_Click(sender, e);

			if (tn.Tag is DataSet1.PublishersRow)
				tcbtnManagedPubList_Click(sender, e);

			if (tn.Tag is DataSet1.GenreRow)
				tsbtnManagedGenre_Click(sender, e);
		}
		#endregion
		
		#region Edit
		/// <summary>
		/// Opens the editor for the selected author, series, publisher or genre node. The dialog's
		/// binding source is positioned on the first row whose Name equals the node text.
		/// </summary>
		private void tsmiEdit_Click(object sender, System.EventArgs e)
		{
			TreeNode tn = tvMain.SelectedNode;

			if (tn != null && tn.Tag is DataSet1.Book_AuthorRow)
			{
				BindingSource Ab = new BindingSource();
				Ab.DataSource = Program.ds.Authors;
				using (AuthorsEdit dlg = new AuthorsEdit(Ab))
				{
					dlg.Icon = Program.BitmapToIcon(Properties.Resources.users2);
					dlg.bs.Position = dlg.bs.Find("Name", tn.Text);
					dlg.ShowDialog(this);
				}
			}
			
			if (tn != null && tn.Tag is DataSet1.SeriesRow)
			{
				BindingSource Sb = new BindingSource();
				Sb.DataSource = Program.ds.Series;
				using (SeriesEdit dlg = new SeriesEdit(Sb))
				{
					dlg.Icon = Program.BitmapToIcon(Properties.Resources.books);
					dlg.bs.Position = dlg.bs.Find("Name", tn.Text);
					dlg.ShowDialog(this);
				}
			}
			
			if (tn != null && tn.Tag is DataSet1.PublishersRow)
			{
				BindingSource Pb = new BindingSource();
				Pb.DataSource = Program.ds.Publishers;
				using (PublishersEdit dlg = new PublishersEdit(Pb))
				{
					dlg.Icon = Program.BitmapToIcon(Properties.Resources.house);
					dlg.bs.Position = dlg.bs.Find("Name", tn.Text);
					dlg.ShowDialog(this);
				}
			}
			
			if (tn != null && tn.Tag is DataSet1.GenreRow)
			{
				BindingSource Gb = new BindingSource();
				Gb.DataSource = Program.ds.Genre;
				
				using (GenreEdit dlg = new GenreEdit(Gb, false))
				{
					dlg.Icon = Program.BitmapToIcon(Properties.Resources.box_closed);
					dlg.bs.Position = dlg.bs.Find("Name", tn.Text);
					dlg.ShowDialog(this);
				}
			}
		}
		#endregion

		private void tvMain_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
		}


		/// <summary>
		/// Maps a list type to the id column used in row filters. Any other type gives null.
		/// </summary>
		private string Type_Id(ManagedLists.EType etype)
		{
			switch (etype)
			{
				case ManagedLists.EType.Series:
					return "Ser_Id";
				case ManagedLists.EType.Publishers:
					return "Pub_Id";
				case ManagedLists.EType.Genre:
					return "Gen_Id";
				case ManagedLists.EType.Authors:
					return "Author_Id";
			}
			return null;
		}
	}
}
