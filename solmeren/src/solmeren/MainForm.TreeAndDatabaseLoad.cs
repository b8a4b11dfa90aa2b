/*
 * Builds and refreshes the main window's navigation tree from the library DataSet in Program.ds
 * and from the real file system, and finishes the background database load. bwLoad_DoWork fills
 * Program.ds and Program.drives on the worker thread. bwLoad_RunWorkerCompleted then adds the
 * relations and computed columns, builds the root nodes, binds the book grid through bd and
 * attaches the change handlers. Tree nodes are filled lazily: each expandable node carries a "*"
 * placeholder child, and tvMain_BeforeExpand replaces it with real children chosen by the type of
 * the node's Tag. The RowChanged handlers rebuild expanded list nodes by collapsing and expanding
 * them, and the Genre handler also saves and restores which subnodes were open.
 */
#region Using directives

using System;
using System.Collections;
using System.Threading;
using System.ComponentModel;
using System.Design;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;

#endregion

namespace solmeren 
{
	/// <summary>
	/// Форма, реализующая интерфейс главного окна, а также 
	/// содержащая в себе основные обработчики событий,
	/// коллекции доступных элементов программы.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Actions on NodeTree

		/// <summary>
		/// Fills a node's children on demand, chosen by the type of its Tag. A string means a
		/// stored drive or a folder inside one; a LogicalDrives or DirectoryInfo means the real
		/// file system; a ManagedLists.EType means a top-level list; a genre row means a genre
		/// subtree. Letter nodes under Titles or Authors match none of these and are filled at the
		/// end through their parent's Tag.
		/// </summary>
		void tvMain_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{			
			// Paired with the EndUpdate at the end; each early return in the switch below calls
			// EndUpdate itself so the calls stay balanced.
			this.tvMain.BeginUpdate();
			if (e.Node.Tag is string)
			{
				// Clearing removes the "*" placeholder and any earlier children, so each expand
				// rebuilds this level from the data set.
				e.Node.Nodes.Clear();
				string location = e.Node.Tag.ToString();
				// Stored drive tags have the form ":<Drive_Id>:", set in the Location case below.
				// Folder tags begin with the drive node's text and hold only its single " : "
				// separator, so they go to the else branch.
				if (Regex.IsMatch(location, ":.*:")) // ЛОГИЧЕСКИЕ ДИСКИ-------------------
				{
					// Splitting ":5:" gives "", "5" and "", so tagParts[1] is the Drive_Id used in
					// the filter.
					string[] tagParts = location.Split(':');
					DataRow[] drbooks = Program.ds.Books.Select("Drive_Id = " + tagParts[1]);
					foreach (DataRow book in drbooks)
					{
						// Only the first segment of each book's Location becomes a child here,
						// e.g. "Books\Prose\a.pdf" (or "Books/Prose/a.pdf", as stored where the
						// separator is '/') yields "Books"; ContainsKey below stops duplicates when
						// many books share it.
						string[] arrdir = Regex.Split(Convert.ToString(book["Location"]), "[\\\\/]");
						// For a first-level folder, the node's key and tag start with the drive
						// node's text, e.g. "HDD : Disk1\Books". The folder branch later takes
						// that first segment back to find the drive node by key.
						string path = e.Node.Text + "\\" + arrdir[0];
						if (!e.Node.Nodes.ContainsKey(path))
						{
							e.Node.Nodes.Add(path, arrdir[0]).Tag = path;
							// More than one segment means the first segment is a folder. It gets
							// folder icons and a placeholder, and its string tag sends its own
							// expand to the folder branch.
							if (arrdir.Length > 1)
							{
								
								TreeNode[] arrnts = tvMain.Nodes.Find(path, true);
								arrnts[0].Nodes.Add("*");
								arrnts[0].ImageIndex = 12;
								arrnts[0].SelectedImageIndex = 13;
							}
							else
							{
								TreeNode[] arrnts = tvMain.Nodes.Find(path, true);
								arrnts[0].ImageIndex = 3;
								arrnts[0].SelectedImageIndex = 11;
								// A single segment is a file, and the node tag becomes its book row.
								arrnts[0].Tag = book;
							}
						}
					}
				}	
				else // каталоги на лог. дисках--------------------------
				{
					// Example: the tag "HDD : Disk1\Books\Prose" splits into "HDD : Disk1",
					// "Books" and "Prose". The first part is the key of the stored drive node,
					// whose Tag carries the Drive_Id.
					string[] arrpath = Regex.Split(Convert.ToString(e.Node.Tag), "\\\\");
					TreeNode[] arrnt = tvMain.Nodes.Find(arrpath[0], true);
					if (arrnt.Length > 0)
					{
						string path = "";
						// The drive segment is skipped; each remaining segment is joined with a
						// pattern for either separator so the path can be used as a regex prefix.
						for (int i = 0; i < arrpath.Length; i++)
						{
							if (i != 0)
								path += Regex.Escape(arrpath[i]) + "[\\\\/]";
						}
						
						string[] driveTagParts = Convert.ToString(arrnt[0].Tag).Split(':');
						// Books on the drive are read in Location order, so new children are added
						// in that order.
						DataRow[] drbooks = Program.ds.Books.Select("Drive_Id = " + driveTagParts[1], "Location ASC");
						foreach (DataRow book in drbooks)
						{
							string loc = Convert.ToString(book["Location"]);
							// In the example the pattern becomes "^Books[\\/]Prose[\\/]". It
							// matches "Books/Prose/a.pdf" and "Books\Prose\x\b.pdf", but not
							// "Books\Prosetwo.pdf", because a separator must follow the last
							// segment.
							string reg = "^" + path;
							if (Regex.IsMatch(loc, reg))
							{
								// Removing the matched prefix leaves the rest of the location:
								// "x\b.pdf" yields a subfolder node "x", and "a.pdf" yields a file
								// node. path2 extends this node's tag, so the next expand repeats
								// the same step one level deeper.
								string[] arrdir = Regex.Split(Regex.Replace(loc, reg, ""), "[\\\\/]");
								string path2 = Convert.ToString(e.Node.Tag) + "\\" + arrdir[0];
								if (!e.Node.Nodes.ContainsKey(path2))
								{
									e.Node.Nodes.Add(path2, arrdir[0]).Tag = path2;
									if (arrdir.Length > 1)
									{							
										TreeNode[] arrnts = tvMain.Nodes.Find(path2, true);
										arrnts[0].Nodes.Add("*");
										arrnts[0].ImageIndex = 12;
										arrnts[0].SelectedImageIndex = 13;
									}
									else
									{
										TreeNode[] arrnts = tvMain.Nodes.Find(path2, true);
										arrnts[0].ImageIndex = 3;
										arrnts[0].SelectedImageIndex = 11;
										arrnts[0].Tag = book;
									}
								}
							}
						}
					}
				}
			} // КОНЕЦ КАТАЛОГОВ НА ЛОГ. ДИСКАХ--------------------------

			else if (e.Node.Tag is LogicalDrives || e.Node.Tag is DirectoryInfo) // ВСЕ ФИЗИЧ ДИСКИ И РЕАЛЬНЫЕ ПАПКИ ------------
			{
				// Real file system: drives and folders are read from disk each time they are
				// expanded.
				e.Node.Nodes.Clear();
				DirectoryInfo di;
				if (e.Node.Tag is LogicalDrives)
				{
					LogicalDrives ld = (LogicalDrives)e.Node.Tag;
					 // A drive node opens at the root named by its Letter; deeper nodes already
					 // carry the DirectoryInfo set when they were created below.
					 di = new DirectoryInfo(ld.Letter);
				}
				else
					di = (DirectoryInfo)e.Node.Tag;
				
				// GetDirectories throws on an unreadable folder or a drive with no media; such a
				// node is shown with no subfolders.
				DirectoryInfo[] subDirs;
				try { subDirs = di.GetDirectories(); }
				catch (IOException) { subDirs = new DirectoryInfo[0]; }
				catch (UnauthorizedAccessException) { subDirs = new DirectoryInfo[0]; }
				ExplorerTree.ArraySort(subDirs);
				// Folder and open-folder icons are appended to the image list once and their
				// indexes cached in ExplorerTree.hash. Both are added together here, so checking
				// "Folder" also covers "Open_Folder".
				if (!ExplorerTree.hash.ContainsKey("Folder"))
				{
					tvMain.ImageList.Images.Add(ExplorerTree.GetDesktopIcon(ExplorerTree.IconSet.Folder));
					ExplorerTree.hash.Add("Folder", tvMain.ImageList.Images.Count - 1);
				
					tvMain.ImageList.Images.Add(ExplorerTree.GetDesktopIcon(ExplorerTree.IconSet.OpenFolder));
					ExplorerTree.hash.Add("Open_Folder", tvMain.ImageList.Images.Count - 1);
				}
				if (subDirs.Length > 0)
				{
					foreach (DirectoryInfo dir in subDirs)
					{
						TreeNode tn = new TreeNode(dir.Name);
						tn.ImageIndex = (int)ExplorerTree.hash["Folder"];
						tn.SelectedImageIndex = (int)ExplorerTree.hash["Open_Folder"];
						// Every subfolder gets a placeholder whether or not it has subfolders; one
						// with none just shows no children after expanding.
						tn.Nodes.Add("*");
						tn.Tag = dir;
						e.Node.Nodes.Add(tn);
					}
				}
			} // КОНЕЦ ВСЕ ФИЗИЧ ДИСКИ И РЕАЛЬНЫЕ ПАПКИ ------------
			
			else if(e.Node.Tag is ManagedLists.EType)	// БАЗОВЫЕ ТАБЛИЦЫ ------------
			{
				// criteria and sort stay null for the cases that return early. Only Series and
				// Publishers break out of the switch and reach the shared loop after it.
				string criteria = null;
				string sort = null;
				e.Node.Nodes.Clear();
				ManagedLists.EType typeList = (ManagedLists.EType)e.Node.Tag;

				switch(typeList)
				{
					case ManagedLists.EType.Series:
						// Only rows with a positive id are listed, here and in the other cases.
						criteria = "Ser_Id >0";
						sort = "Name ASC";
						break;

					case ManagedLists.EType.Publishers:
						criteria = "Pub_Id >0";
						sort = "Name ASC";
						break;

					case ManagedLists.EType.Genre:
						// Top-level genres are those whose parent row, reached through the
						// Genre_Genre relation, is named 'Genres'. That relation is added in
						// bwLoad_RunWorkerCompleted before CreateTreeViewNodes builds this node.
						criteria = "Gen_Id >0 AND Parent(Genre_Genre).Name = 'Genres'";
						sort = "Name ASC";

						// Tables[e.Node.Tag.ToString()] looks the table up by the enum member's
						// name, e.g. Genre selects the "Genre" table.
						foreach (DataRow drowGenre in Program.ds.Tables[e.Node.Tag.ToString()].Select(criteria, sort))
						{								

							// The key is the row's id column from Type_Id; the image indexes 10
							// and 11 passed here are replaced by 4 and 5 just below. The Tag is
							// the genre row itself, so expanding this node runs the genre branch
							// further down.
							TreeNode tn = e.Node.Nodes.Add(drowGenre[Type_Id((ManagedLists.EType)e.Node.Tag)].ToString(), drowGenre["Name"].ToString(), 10, 11);
							tn.Tag = drowGenre;
							tn.ImageIndex = 4;
							tn.SelectedImageIndex = 5;
							tn.Nodes.Add("*");
								
						}
						tvMain.EndUpdate();
						return;

					case ManagedLists.EType.Books:
						criteria = "Book_Id > 0";
						sort = "Title ASC";
						// Titles are reduced to distinct upper-cased first letters. For example,
						// "anna", "Bell" and "alpha" give "A" and "B", which Sort puts in order.
						ArrayList alBooks = new ArrayList();
						foreach (DataRow drowBook in Program.ds.Tables[e.Node.Tag.ToString()].Select(criteria, sort))
						{
							// Titles are grouped by upper-cased first letter; an empty title has no
							// letter and is left out.
							if (drowBook["Title"].ToString().Length > 0 && !alBooks.Contains(drowBook["Title"].ToString().Substring(0,1).ToUpper()))
								alBooks.Add(drowBook["Title"].ToString().Substring(0,1).ToUpper());
						}
						alBooks.Sort();
						foreach (string s in alBooks)
						{
							char chSymbol = s.ToUpper()[0];
							TreeNode tn = e.Node.Nodes.Add(chSymbol.ToString(), chSymbol.ToString(), 2, 2);
							// A letter node's Tag is a char, which matches none of the type
							// branches above. Its expand is handled at the end of this method,
							// where the parent's Tag is Books and the node text drives a LIKE
							// filter.
							tn.Tag = chSymbol;
							tn.Nodes.Add("*");
						}
						alBooks = null;
						tvMain.EndUpdate();
						return;
						
					case ManagedLists.EType.Authors:
						ArrayList alAuthors = new ArrayList();
						foreach (DataRow drauthors in Program.ds.Authors.Select("Author_id >0", "Name ASC"))
						{
							// Only authors linked to at least one book through Book_Author
							// contribute a letter, so no letter appears for authors without books.
							DataRow[] drbookauth = Program.ds.Book_Author.Select("Author_Id = " + drauthors["Author_Id"].ToString());
					        if (drbookauth != null && drbookauth.Length > 0)
					        {
					        	if (!alAuthors.Contains(drauthors["Name"].ToString().Substring(0,1).ToUpper()))
									alAuthors.Add(drauthors["Name"].ToString().Substring(0,1).ToUpper());
					        }
						}
						alAuthors.Sort();
						foreach (string s in alAuthors)
						{
							char cSymbol = s.ToUpper()[0];
							TreeNode tn = e.Node.Nodes.Add(cSymbol.ToString(), cSymbol.ToString(), 2, 2);
							tn.Tag = cSymbol;
							tn.Nodes.Add("*");
						}
						alAuthors = null;
						tvMain.EndUpdate();
						return;
		
					case ManagedLists.EType.Years:
						ArrayList alYear = new ArrayList();
						// Rows are read in Date order, so each year is added once, in ascending
						// order. Rows with a null Date are skipped.
						foreach (DataRow dr in Program.ds.Books.Select("Book_id >0", "Date ASC"))
						{
							if (!Convert.IsDBNull(dr["Date"]))
							{
								DateTime dt = (DateTime)dr["Date"];
								if (!alYear.Contains(dt.Year.ToString()))
									alYear.Add(dt.Year.ToString());
							}
						}
						foreach (string s in alYear)
						{
							// Year nodes get no placeholder and no Tag, so they cannot be expanded
							// further.
							e.Node.Nodes.Add(null, s, 9, 9);
						}
						alYear = null;
						tvMain.EndUpdate();
						return;

					case ManagedLists.EType.MyComputer:
						// Each drive is added under the node keyed "My Computer", with its Letter
						// as key and its LogicalDrives object as Tag, so expanding it runs the
						// file-system branch. Icons are looked up in ExplorerTree.hash by
						// DriveType and fetched only for a type not yet cached.
						for (int i = 0; i < Program.drives.Count; i++)
						{
							tvMain.Nodes["My Computer"].Nodes.Add(Program.drives[i].Letter, Program.drives[i].ToString()).Tag = Program.drives[i]; 
							if (!ExplorerTree.hash.ContainsKey(Program.drives[i].DriveType))
							{
								ExplorerTree.GetDriveIcon(ref tvMain, Program.drives[i]);
							}
							tvMain.Nodes["My Computer"].Nodes[i].SelectedImageIndex = tvMain.Nodes["My Computer"].Nodes[i].ImageIndex = (int)ExplorerTree.hash[Program.drives[i].DriveType];
							tvMain.Nodes["My Computer"].Nodes[i].Nodes.Add("*");
						}
						tvMain.EndUpdate();
						return;

					case ManagedLists.EType.Location:
						// One node per stored drive, and only for drives that at least one book
						// refers to by Drive_Id.
						DataRow[] drrowdrv = Program.ds.Drives.Select("Drive_Id > 0");
						if (drrowdrv != null && drrowdrv.Length > 0)
						{
							foreach (DataRow row in drrowdrv)
							{
								DataRow[] drbooks = Program.ds.Books.Select("Drive_Id = " + Convert.ToString(row["Drive_Id"]));
								if (drbooks.Length > 0)
								{
									string typeText = Convert.ToString(row["Type"]);
									// The stored Type text is parsed to an IconSet, ignoring case.
									// Fixed is labelled "HDD" and CDRom "CDROM"; any other type
									// keeps its stored text.
									ExplorerTree.IconSet types = (ExplorerTree.IconSet)Enum.Parse(typeof(ExplorerTree.IconSet), typeText, true);
									switch(types)
									{
										case ExplorerTree.IconSet.Fixed:
											typeText = "HDD";
											break;
										case ExplorerTree.IconSet.CDRom:
											typeText = "CDROM";
											break;
									}
									string driveName = Convert.ToString(row["Name"]);
									// A drive with an empty name is labelled with its serial
									// instead.
									if (driveName == null || driveName == "")
									{
										driveName = Convert.ToString(row["Serial"]);
									}
									string name = typeText + " : " + driveName;
									string name2 = name;
									// Duplicate labels get a counter: a second "HDD : Disk1"
									// becomes "HDD : Disk1 [2]" and a third "HDD : Disk1 [3]".
									// This keeps each key distinct for the Find calls here and in
									// the folder branch.
									int dubl = 1;
									while (true)
									{
										if (e.Node.Nodes.ContainsKey(name2))
										{
											dubl++;
											name2 = name + " [" + dubl + "]";
										}
										else
											break;
									}
									name = name2;
									// The ":<Drive_Id>:" tag sends this node's next expand to the
									// stored-drive branch at the top of the method.
									e.Node.Nodes.Add(name, name).Tag = ":"+(Convert.ToString(row["Drive_Id"]))+":";
									TreeNode[] arrtn = e.Node.Nodes.Find(name, true);
									if (arrtn.Length > 0)
									{
										// Icons are cached per IconSet name in ExplorerTree.hash,
										// so each drive type's icon is added to the image list
										// once.
										if (!ExplorerTree.hash.ContainsKey(types.ToString()))
										{
											tvMain.ImageList.Images.Add(ExplorerTree.GetDesktopIcon(types));
											ExplorerTree.hash.Add(types.ToString(), tvMain.ImageList.Images.Count - 1);
										}
										arrtn[0].SelectedImageIndex = arrtn[0].ImageIndex = (int)ExplorerTree.hash[types.ToString()];
										arrtn[0].Nodes.Add("*");
									}
								}
							}
						}
						tvMain.EndUpdate();
						return;
								
				} // КОНЕЦ СВИТЧА---------------------
							   
				// Series and Publishers only. A row becomes a node only when some book refers to
				// its id through the column named by Type_Id; publishers use image 7 and series
				// image 8. These nodes get the row as Tag and no placeholder, so they are leaves.
				foreach (DataRow drowItem in Program.ds.Tables[e.Node.Tag.ToString()].Select(criteria, sort))
				{
					DataRow[] drows = Program.ds.Books.Select(Type_Id((ManagedLists.EType)e.Node.Tag) + " = " + drowItem[Type_Id((ManagedLists.EType)e.Node.Tag)].ToString());
					if (drows != null && drows.Length > 0)
					{
						TreeNode tn;
						if ((ManagedLists.EType)e.Node.Tag == ManagedLists.EType.Publishers)
						{
							tn = e.Node.Nodes.Add(drowItem[Type_Id((ManagedLists.EType)e.Node.Tag)].ToString(), drowItem["Name"].ToString(), 7, 7);
						}
						else
						{
							tn = e.Node.Nodes.Add(drowItem[Type_Id((ManagedLists.EType)e.Node.Tag)].ToString(), drowItem["Name"].ToString(), 8, 8);
						}
						tn.Tag = drowItem;
					}
				}
			} // КОНЕЦ БАЗОВЫХ ТАБЛИЦ ------------
			
			else if(e.Node.Tag is DataSet1.GenreRow) // ЖАНРЫ ------------
			{
				// The Tag is replaced with the first Genre row whose Name equals the node text,
				// with single quotes doubled for the filter expression; if none matches, the old
				// row is kept.
				DataRow[] rows = Program.ds.Genre.Select("Name = '" + e.Node.Text.Replace("'","''") + "'");
				if (rows != null && rows.Length > 0)
				{
					e.Node.Tag = rows[0];
				}
				e.Node.Nodes.Clear();
				DataSet1.GenreRow genre = (DataSet1.GenreRow)e.Node.Tag;
				// Child genres are found by Parent_Id, and each gets a placeholder so nested
				// genres can go deeper.
				DataRow[] drGenres = Program.ds.Genre.Select("Parent_Id = " + genre["Gen_Id"] , "Name ASC");
				if (drGenres != null && drGenres.Length > 0)
				{
					foreach (DataRow dr in drGenres)
					{
						TreeNode tn = e.Node.Nodes.Add(dr["Gen_Id"].ToString(), dr["Name"].ToString(), 4, 5);
						tn.Tag = dr;
						tn.Nodes.Add("*");
					}
					
					// After the subgenres, publishers that have books in this genre are added as
					// leaves. The else branch adds the same list, so a genre without subgenres
					// still shows its publishers.
					foreach (DataRow drPub in Program.ds.Tables["Publishers"].Select("Pub_Id >0", "Name ASC"))
					{
						DataRow[] drows = Program.ds.Books.Select("Pub_Id = " + drPub["Pub_Id"].ToString() + "AND Gen_Id = " + genre["Gen_Id"].ToString());
						if (drows != null && drows.Length > 0)
						{
							TreeNode tn = e.Node.Nodes.Add(drPub["Pub_Id"].ToString(), drPub["Name"].ToString(), 7, 7);
							tn.Tag = drPub;
						}
					}					
				}
				else
				{
					foreach (DataRow drPub in Program.ds.Tables["Publishers"].Select("Pub_Id >0", "Name ASC"))
				    {
						DataRow[] drows = Program.ds.Books.Select("Pub_Id = " + drPub["Pub_Id"].ToString() + "AND Gen_Id = " + genre["Gen_Id"].ToString());
						if (drows != null && drows.Length > 0)
						{
							TreeNode tn = e.Node.Nodes.Add(drPub["Pub_Id"].ToString(), drPub["Name"].ToString(), 7, 7);
							tn.Tag = drPub;
						}
				   }
				}
			} // КОНЕЦ ЖАНРОВ ------------
			
            // ПОДЗАПРОСЫ ИЗ ИЕРАРХИИ  ------------
			if (e.Node.Parent != null && e.Node.Parent.Tag is ManagedLists.EType)
			{
				// Runs after the branches above for any node whose parent's Tag is a
				// ManagedLists.EType, i.e. a direct child of a top-level list. Only the letter
				// nodes under Titles and Authors are filled here.
				if ((ManagedLists.EType)e.Node.Parent.Tag == ManagedLists.EType.Books) // ПОДЗАПРОСЫ ИЗ РАЗДЕЛА КНИГИ ------------
				{
					e.Node.Nodes.Clear();
					// "Title LIKE 'A*'" lists books whose title starts with the node's letter.
					// Each leaf is keyed by Book_Id and tagged with its book row.
					foreach (DataRow dr in Program.ds.Books.Select("Title LIKE '" + e.Node.Text.Replace("'", "''") + "*'", "Title ASC"))
					{
			        	string name = dr["Title"].ToString();
					   	TreeNode tn = e.Node.Nodes.Add(dr["Book_Id"].ToString(),name, 3, 11);
					   	tn.Tag = dr;
					}
				}
			
				else if ((ManagedLists.EType)e.Node.Parent.Tag == ManagedLists.EType.Authors) // ПОДЗАПРОСЫ ИЗ РАЗДЕЛА АВТОРЫ ------------
				{
					e.Node.Nodes.Clear();
					// Lists authors whose name starts with the letter and who have at least one
					// Book_Author row. The Tag is that first Book_Author row, not the author row.
					foreach (DataRow drauthors in Program.ds.Authors.Select("Name LIKE '" + e.Node.Text.Replace("'", "''") + "*'", "Name ASC"))
					{
						DataRow[] drbookauth = Program.ds.Book_Author.Select("Author_Id = " + drauthors["Author_Id"].ToString());
				        if (drbookauth != null && drbookauth.Length > 0)
				        {
					        	string name = drauthors["Name"].ToString();
							   	TreeNode tn = e.Node.Nodes.Add(drauthors["Author_Id"].ToString(),name, 14, 14);
							   	tn.Tag = drbookauth[0];
				        }       	
					}
				}
			}
		this.tvMain.EndUpdate();
		} // КОНЕЦ ПОДЗАПРОСЫ ИЗ ИЕРАРХИИ  ------------
		
		void tvMain_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
			// The test uses FullPath, which is built from node texts rather than keys, and matches
			// "Location" anywhere in it.
			if(Regex.IsMatch(e.Node.FullPath, "Location"))
			{
				ExplorerTree.BeforeCollapse(ref tvMain, ref e);
			}
		}
		#endregion

		#region BackgroundWorker
		
		/// <summary>
		/// Основной обработчик загрузки базы данных в фоновом режиме.
		/// Вызывается при запуске приложения.
		/// </summary>
		void bwLoad_DoWork(object sender, DoWorkEventArgs e)
		{
			// Sets the worker thread's UI culture from settings, so resource strings read on this
			// thread come in the chosen language.
			System.Threading.Thread.CurrentThread.CurrentUICulture = solmeren.Properties.Settings.Default.language;
            BaseAccess.ShowStatus(tsStatus, StringResources.Main_loadingdb + Program.strFile);
            // All tables are read into Program.ds first; drive information is then loaded into
            // Program.drives, which the My Computer case uses.
            BaseAccess.AccessAllTables(ACCESS.READ, ref tsStatus);
			LogicalDrives.LoadInfo(ref Program.drives);
		}
		
		/// <summary>
		/// Обработчик события, вызывемого по завершении фонового процесса загрузки БД
		/// Управляет созданием связей в DataSet'e. Открывает доступ к приложению.
		/// </summary>
		void bwLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Each relation and computed column is added only if missing, so running this handler
			// again on the same data set adds no duplicates. Passing false creates the relations
			// without constraints, so book rows may refer to ids that have no parent row.
			if (!Program.ds.Relations.Contains("Genre_Genre"))
			{
				Program.ds.Relations.Add(
					"Genre_Genre",
					Program.ds.Genre.Columns["Gen_Id"],
					Program.ds.Genre.Columns["Parent_Id"],
					false);
			}
			if (!Program.ds.Genre.Columns.Contains("Parent"))
			{
				// Parent exposes each genre's parent name through the self-relation Genre_Genre.
				Program.ds.Genre.Columns.Add(new DataColumn("Parent",
				                                         typeof(string),
				                                         "Parent(Genre_Genre).Name"));
			}
			if (!Program.ds.Relations.Contains("Book_Publisher"))
			{
				Program.ds.Relations.Add(
					"Book_Publisher",
					Program.ds.Publishers.Columns["Pub_Id"],
					Program.ds.Books.Columns["Pub_Id"],
					false);
				// The Publisher, Series and Genre text columns are added inside the same check as
				// their relation, so they are created only when this handler adds that relation.
				Program.ds.Books.Columns.Add(new DataColumn("Publisher",
				                                         typeof(string),
				                                         "Parent(Book_Publisher).Name"));
			}
			if (!Program.ds.Relations.Contains("Book_Series"))
			{
				Program.ds.Relations.Add(
					"Book_Series",
					Program.ds.Series.Columns["Ser_Id"],
					Program.ds.Books.Columns["Ser_Id"],
					false);
				Program.ds.Books.Columns.Add(new DataColumn("Series",
				                                         typeof(string),
				                                         "Parent (Book_Series).Name"));
			}
			if (!Program.ds.Relations.Contains("Book_Genre"))
			{
				Program.ds.Relations.Add(
					"Book_Genre",
					Program.ds.Genre.Columns["Gen_Id"],
					Program.ds.Books.Columns["Gen_Id"],
					false);
				Program.ds.Books.Columns.Add(new DataColumn("Genre",
				                                         typeof(string),
				                                         "Parent (Book_Genre).Name"));
			}
			if (!Program.ds.Relations.Contains("Book_Authors"))
			{
				Program.ds.Relations.Add(
					"Book_Authors",
					Program.ds.Authors.Columns["Author_Id"],
					Program.ds.Book_Author.Columns["Author_Id"],
					false);
			}
			// The Used columns count child rows through the relations above; for Authors this
			// counts the author's Book_Author rows.
			if (!Program.ds.Genre.Columns.Contains("Used"))
			{
				Program.ds.Genre.Columns.Add(new DataColumn("Used",
				                                         typeof(int),
				                                         "Count(child(Book_Genre).Book_Id)"));
			}
			if (!Program.ds.Publishers.Columns.Contains("Used"))
			{
				Program.ds.Publishers.Columns.Add(new DataColumn("Used",
				                                         typeof(int),
				                                         "Count(child(Book_Publisher).Book_Id)")); 
			}
			if (!Program.ds.Series.Columns.Contains("Used"))
			{
				Program.ds.Series.Columns.Add(new DataColumn("Used",
				                                         typeof(int),
				                                         "Count(child(Book_Series).Book_Id)"));
			}
			if (!Program.ds.Authors.Columns.Contains("Used"))
			{
				Program.ds.Authors.Columns.Add(new DataColumn("Used",
				                                         typeof(int),
				                                         "Count(child(Book_Authors).Author_Id)"));
			}
			if (!Program.ds.Books.Columns.Contains("GenreImage"))
			{
				// GenreImage and PublisherImage copy the parent row's Image bytes onto each book
				// row.
				Program.ds.Books.Columns.Add(new DataColumn("GenreImage",
				                                         typeof(Byte[]),
				                                         "Parent(Book_Genre).Image"));
			}
			if (!Program.ds.Books.Columns.Contains("PublisherImage"))
			{
				Program.ds.Books.Columns.Add(new DataColumn("PublisherImage",
				                                         typeof(Byte[]),
				                                         "Parent(Book_Publisher).Image"));
			}
			
			// The tree is built only now, after the relations its Genre filter depends on.
			CreateTreeViewNodes();
            tsStatus.Text = StringResources.Main_loadingcomp;			
			tvMain.Select(); 
			dgvBook.Focus();
			
			toolStripLabel1.Enabled = true;
			cmbCriteria.Enabled = true;
			tsddbSearch.Enabled = true;

			// The grid shows Books through bd, limited to positive ids and sorted by the saved
			// sort setting.
			bd.DataSource = Program.ds.Books;
			bd.Filter = "Book_Id > 0 ";
			bd.Sort = solmeren.Properties.Settings.Default.txtSort;
			
			dgvBook.DataSource = bd;
            RefreshCMBView();
            
            if (solmeren.Properties.Settings.Default.strDefaultView == "Thumbnail View")
            {
            	if (!ThumbnailView)
            		ThumbnailView = true;
            	else
            	{
            		ThumbnailView = true;
            		tsbThumbView_Click(this, null);
            	}
            }
            else
            {
	            // The selection is cleared first so that assigning the found index counts as a
	            // change even when it equals the old one. A saved view name not found in the list
	            // falls back to thumbnail view.
	            if (cmbViewBook.SelectedIndex != -1)
	            	cmbViewBook.SelectedIndex = -1;
	            
            	int index = cmbViewBook.FindString(solmeren.Properties.Settings.Default.strDefaultView);
            	if (index != -1)
            	{
            		cmbViewBook.SelectedIndex = index;
            	}
            	else
            	{
            		ThumbnailView = true;
            	}
            }
            
            if(!dgvBook.Visible)
            	dgvBook.Visible = true;
			// These handlers are attached only after binding, view setup and tree building, so
			// none of that work runs them.
			dgvBook.CurrentCellChanged += dgvBook_CurrentCellChanged;

			// Edits to these tables rebuild the matching expanded tree nodes through the handlers
			// in the last region.
			Program.ds.Series.RowChanged += Series_RowChanged;
			Program.ds.Publishers.RowChanged += Publishers_RowChanged;
			Program.ds.Genre.RowChanged += Genre_RowChanged;
			Program.ds.Authors.RowChanged += Authors_RowChanged;
			
			Program.ds.Books.RowDeleted += Books_RowDeleted;
            Program.ds.Books.RowDeleting += Books_RowDeleting;
            Program.ds.Book_Author.RowDeleting += Book_Author_RowDeleting;
			Program.ds.Book_Author.ColumnChanged += Book_Author_ColumnChanged;
				
			Program.ds.Genre.RowDeleting += Genre_RowDeleting;
				
			Program.ConvertDataBase();
			Menu_Visible_Changes(true);
			
			iform.DialogResult = DialogResult.OK;
			this.Focus();
		}
		#endregion

		#region Create TreeView Nodes
		
		/// <summary>Создание корневых элементов в дереве закладок <summary>
		void CreateTreeViewNodes()
        {
			// Builds the root node, keyed and labelled with filename, and seven list nodes under
			// it, each tagged with a ManagedLists.EType. Their keys ("Genre", "Publishers",
			// "Series") are how the RowChanged handlers find them.
			tvMain.BeginUpdate();		
			tvMain.Nodes.Clear();
			tvMain.Nodes.Add(filename, filename, 0, 0);
			TreeNode tn1 = tvMain.Nodes[0].Nodes.Add("Authors", StringResources.TreeView_Authors);
			tn1.Tag = ManagedLists.EType.Authors;
			tn1.ImageIndex = 1;
			tn1.SelectedImageIndex = 1;
			TreeNode tn2 = tvMain.Nodes[0].Nodes.Add("Genre",StringResources.TreeView_Genres);
			tn2.Tag = ManagedLists.EType.Genre;
			tn2.ImageIndex = 4;
			tn2.SelectedImageIndex = 5;
			TreeNode tn3 = tvMain.Nodes[0].Nodes.Add("Publishers",StringResources.TreeView_Publishers);
			tn3.Tag = ManagedLists.EType.Publishers;
			tn3.ImageIndex = 6;
			tn3.SelectedImageIndex = 6;
			TreeNode tn4 = tvMain.Nodes[0].Nodes.Add("Title",StringResources.TreeView_Titles);
			tn4.Tag = ManagedLists.EType.Books;
			tn4.ImageIndex = 2;
			tn4.SelectedImageIndex = 2;
			TreeNode tn5 = tvMain.Nodes[0].Nodes.Add("Series",StringResources.TreeView_Series);
			tn5.Tag = ManagedLists.EType.Series;
			tn5.ImageIndex = 8;
			tn5.SelectedImageIndex = 8;
			TreeNode tn6 = tvMain.Nodes[0].Nodes.Add("Years",StringResources.TreeView_Years);
			tn6.Tag = ManagedLists.EType.Years;
			tn6.ImageIndex = 9;
			tn6.SelectedImageIndex = 9;			
			TreeNode tn7 = tvMain.Nodes[0].Nodes.Add("Location", StringResources.TreeView_Location);
			tn7.ImageIndex = 10;
			tn7.SelectedImageIndex = 10;
			tn7.Tag = ManagedLists.EType.Location;

			// Nodes[0] through Nodes[6] are the seven list nodes just added, Authors through
			// Location. Each gets a placeholder so its first expand goes to tvMain_BeforeExpand.
			tvMain.Nodes[0].Nodes[0].Nodes.Add("*");
			tvMain.Nodes[0].Nodes[1].Nodes.Add("*");
			tvMain.Nodes[0].Nodes[2].Nodes.Add("*");
			
			tvMain.Nodes[0].Nodes[3].Nodes.Add("*");
			tvMain.Nodes[0].Nodes[4].Nodes.Add("*");	
			tvMain.Nodes[0].Nodes[5].Nodes.Add("*");
			tvMain.Nodes[0].Nodes[6].Nodes.Add("*");
			// The file-system roots are added by ExplorerTree after the library nodes.
			ExplorerTree.CreateRootNodes(ref tvMain);
			tvMain.EndUpdate();

		}
		#endregion
		/// <summary>Обновление GridView</summary>		
		public void RefreshDataGridView()
		{
			// In thumbnail view the grid is rebuilt from bd's current Filter and Sort, and the
			// current-cell handler is then called directly with null event arguments. Otherwise
			// only the visible rows are resized.
			if (ThumbnailView)
			{
				Customize.ThumbnailView_Build(bd.Filter, bd.Sort, ref dgvBook, ref numColl, ref tbThumb);
				dgvBook_CurrentCellChanged(dgvBook, null);
			}
			else
			{
				this.dgvBook.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);
			}
		}
		
		/// <summary>  Статистика библиотеки. StatusBar</summary>		
		void Statistics()
		{
			// Counts include every row in each table, without the positive-id filters the tree and
			// grid use.
			tsslGenre.Text = StringResources.Main_statgenre + Program.ds.Genre.Rows.Count.ToString();
			tsslPub.Text = StringResources.Main_statpub + Program.ds.Publishers.Count.ToString();
			tslblBook.Text = StringResources.Main_statbooks + Program.ds.Books.Rows.Count.ToString();
			tsslSeries.Text = StringResources.Main_statser + Program.ds.Series.Count.ToString();
			tsslAuthors.Text = StringResources.Main_statauth + Program.ds.Authors.Count.ToString();
		}

		#region Update TreeView Node after changes

		void Genre_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			// When the Genre node has no children at all, a placeholder is added and the node is
			// collapsed and expanded so BeforeExpand refills it.
			if (tvMain.Nodes.Count != 0 && tvMain.Nodes[0].Nodes["Genre"].Nodes.Count == 0)
			{
				tvMain.BeginUpdate();
				tvMain.Nodes[0].Nodes["Genre"].Nodes.Add("*");
				tvMain.Nodes[0].Nodes["Genre"].Collapse();
				tvMain.Nodes[0].Nodes["Genre"].Expand();
				tvMain.EndUpdate();
			}
			if (e.Action == DataRowAction.Change || e.Row.RowState == DataRowState.Modified)
			{
				TreeNode tn = tvMain.Nodes[0].Nodes["Genre"];
				if (tn != null && tn.IsExpanded)
		        {
					tvMain.BeginUpdate();
		        	// The open subnodes are saved into Program.alnodes, which is cleared first so
		        	// state from an earlier call does not mix in. The collapse and expand rebuild
		        	// the children, and the saved state is then reapplied to the new nodes.
		        	Program.alnodes.Clear();
		        	Program.SaveStateTreeViewRecursia(tn);
		        	tn.Collapse();
		        	tn.Expand();
		        	Program.LoadStateTreeViewRecursia(tn);
		        	tvMain.EndUpdate();
		        }
			}
		}

		void Publishers_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			if (e.Action == DataRowAction.Change || e.Row.RowState == DataRowState.Modified)
			{
				TreeNode tn = tvMain.Nodes[0].Nodes["Publishers"];
				if (tn != null && tn.IsExpanded)
		        {
					tvMain.BeginUpdate();
		        	tn.Collapse();
		        	tn.Expand();
		        	tvMain.EndUpdate();
		        }
				
				// Genre nodes list publishers as children, so a publisher change also rebuilds an
				// expanded Genre subtree, keeping its open subnodes.
				TreeNode tngen = tvMain.Nodes[0].Nodes["Genre"];
				if (tngen != null && tngen.IsExpanded)
		        {
					tvMain.BeginUpdate();
		        	Program.alnodes.Clear();
		        	Program.SaveStateTreeViewRecursia(tngen);
		        	tngen.Collapse();
		        	tngen.Expand();
		        	Program.LoadStateTreeViewRecursia(tngen);
		        	tvMain.EndUpdate();
		        }
			}
		}

		void Series_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			if (e.Action == DataRowAction.Change || e.Row.RowState == DataRowState.Modified)
			{
				TreeNode tn = tvMain.Nodes[0].Nodes["Series"];
				// Whether the selected node is a direct child of Series is checked before
				// rebuilding, because the rebuild replaces those nodes.
				TreeNode tSelectednode = tvMain.SelectedNode;
				bool selectedInSeries = false;
				if (tn.Nodes.Contains(tSelectednode))
				{
					selectedInSeries = true;
				}
				if (tn != null && tn.IsExpanded)
		        {
					tvMain.BeginUpdate();
		        	tn.Collapse();
		        	tn.Expand();
		        	tvMain.EndUpdate();
		        }
				if (selectedInSeries)
				{
					// Expanding again replaces the child nodes, so the new node with the old
					// node's key (the Ser_Id) is selected.
					tvMain.SelectedNode = tn.Nodes[tSelectednode.Name];
				}
			}
		}
		
		void Books_RowDeleting(object sender, DataRowChangeEventArgs e)
		{
			// The values are copied while the row can still be read, since a deleted row's current
			// values are no longer accessible.
			drdeleteBook = e.Row.ItemArray.Clone();
		}
		#endregion
	}		
}
