/*
 * Builds and maintains a Windows Forms tree with two branches: a "My Computer" branch of live
 * drives and folders, and a "Location" branch of catalogued drives and book locations read from
 * the dataset in Program.ds. Nodes are filled lazily. A placeholder child ("*" or empty text)
 * makes a node expandable, and BeforeExpand clears it and adds real children, either from the file
 * system or from the Books table. The static hash table maps icon keys to image indexes in the
 * tree's ImageList, so an icon is added only once per key and then shared. AfterSelect writes
 * drive free space or folder size to a status label, and for Location nodes it filters MainForm.bd
 * to the selected file's book.
 */
using System.Drawing;
using System.Windows.Forms;
using System;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices; 
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using solmeren.Controls;

namespace solmeren
{
    class ExplorerTree
    {
        /// <summary>
        /// Getting the desktop icon of my computer.
        /// </summary>
        public static Icon myComp = null;
        /// <summary>
        /// Maps an icon key to its index in the tree's ImageList. The key is a fixed name ("My
        /// Computer", "Folder", "Open_Folder", "File"), an IconSet name or a drive type string.
        /// Every method checks this table before adding an image, so repeat calls reuse the stored
        /// index.
        /// </summary>
        public static Hashtable hash = new Hashtable();
        /// <summary>
        /// Icon set of the local system
        /// </summary>
        public enum IconSet
        {
            /// <summary>
            /// Each value is an icon index passed to ExtractIconEx on shell32.dll. Members without
            /// an explicit value take the previous one plus one, so OpenFolder is 4, Removable 7,
            /// Fixed 8, Network 9, NoNetwork 10 and CDRom 11.
            /// </summary>
            Folder = 3, OpenFolder, Floppy = 6, Removable, Fixed, Network, NoNetwork, CDRom, Computer = 15, File = 43
        }
        /// <summary>
        /// Frees a native icon handle once GetDesktopIcon or GetDesktopLargeIcon has cloned it into
        /// a managed Icon.
        /// </summary>
        [DllImport("User32.dll")]
        static extern int DestroyIcon(IntPtr hIcon);
        [DllImport("Shell32.dll", EntryPoint = "ExtractIconEx", CharSet = CharSet.Auto)]
        public static extern UInt32 ExtractIconEx(string lpszFile, int nIconIndex, IntPtr[] phiconLarge, IntPtr[] phiconSmall, uint nIcons);
        
        /// <summary>
        /// This function create a Root node.
        /// </summary>
        /// <param name="tvTree">TreeView control.</param>
        public static void CreateRootNodes(ref TreeViewWithPaint tvTree)
        {
            //adding my computer node
            if (!hash.ContainsKey("My Computer"))
            {
                // The icon is fetched only on the first call. Later calls reuse the stored index,
                // so each call adds another root node but no further image.
                myComp = GetDesktopIcon(IconSet.Computer);
                tvTree.ImageList.Images.Add(myComp);
                hash.Add("My Computer", tvTree.ImageList.Images.Count - 1);
            }
            TreeNode MyCompNode = tvTree.Nodes.Add("My Computer", "My Computer", (int)hash["My Computer"], (int)hash["My Computer"]);
            // The "*" child only makes the node show an expand button; BeforeExpand clears it
            // before adding real children.
            MyCompNode.Nodes.Add("*");
            MyCompNode.Tag = ManagedLists.EType.MyComputer;
        }

        public static void CreateRootLocation(ref TreeViewWithPaint tvTree)
        {
        
        }

        /// <summary>
        /// Fills the expanding "Location" node with one child per catalogued drive (Drive_Id above
        /// 0) that has at least one DriveHistory row. Each child's key and text are "type : name",
        /// and its tag is the drive id wrapped in colons, such as ":5:". CreateNextLocationNode
        /// reads that tag back.
        /// </summary>
        public static void CreateDriveLocation(ref TreeViewWithPaint tvTree, ref TreeViewCancelEventArgs e)
        {
            System.Data.DataRow[] drives = Program.ds.Drives.Select("Drive_Id > 0");
            if (drives.Length > 0)
            {
                foreach (DataRow dr in drives)
                {                    
                    // Drives with no history rows are skipped entirely.
                    DataRow[] rows = Program.ds.DriveHistory.Select("Drive_Id = '" + Convert.ToString(dr["Drive_Id"]) + "'");
                    
                    if (rows.Length > 0)
                    {
                        string type = Convert.ToString(dr["Type"]);
                        // The Type column must hold an IconSet member name, compared
                        // case-insensitively. Otherwise Enum.Parse throws, and the exception
                        // propagates out through BeforeExpand.
                        IconSet set = (IconSet)Enum.Parse(typeof(IconSet), type, true);
                        
                        // Fixed and CDRom get the labels "HDD" and "CDROM"; other types show their
                        // stored Type text.
                        if (set == IconSet.Fixed)
                            type = "HDD";
                        else if (set == IconSet.CDRom)
                            type = "CDROM";                        

                        string name = Convert.ToString(dr["Name"]);
                        // A drive with an empty name is labelled by its serial instead.
                        if ((name == null) || (name == ""))
                            name = Convert.ToString(dr["Serial"]);

                        string nodetext = type + " : " + name;
                        string testtext = nodetext;
                        int index = 1;
                        // Equal labels get a numeric suffix. If "HDD : Data" already exists, the
                        // next one becomes "HDD : Data [2]", then "HDD : Data [3]", so every child
                        // key stays unique.
                        while (e.Node.Nodes.ContainsKey(testtext)) 
                        {
                            index++;
                            testtext = nodetext + " [" + index + "]";
                        }

                        nodetext = testtext;

                        e.Node.Nodes.Add(nodetext, nodetext).Tag = ":" + Convert.ToString(dr["Drive_Id"]) + ":";
                        // Searches all descendants by key and uses the first match as the node
                        // just added.
                        TreeNode[] nodes = e.Node.Nodes.Find(nodetext, true);
                        if (nodes.Length > 0)
                        {
                            // Drive icons here are keyed by the IconSet name.
                            if (!hash.ContainsKey(set.ToString()))
                            {
                                tvTree.ImageList.Images.Add(GetDesktopIcon(set));
                                hash.Add(set.ToString(), tvTree.ImageList.Images.Count - 1);
                            }
                            nodes[0].ImageIndex = (int)hash[set.ToString()];
                            nodes[0].Nodes.Add("*");
                        }
                    }                    
                }
            }
        }

        
        /// <summary>
        /// Creating the drives node.
        /// </summary>
        /// <param name="tvTree">TreeView control.</param>
        private static void CreateDriveNodes(ref TreeViewWithPaint tvTree)
        {
            //if contains my computer mode
            int rootindex = 0;
            // With more than one root node the drives go under the second root, otherwise under
            // the first.
            if (tvTree.Nodes.Count > 1)
                rootindex = 1;            
            // Nodes[i] is the node just added only while the root starts this loop with no
            // children.
            for (int i = 0; i < Program.drives.Count; i++)
            {
                //prepare node;
                tvTree.Nodes[rootindex].Nodes.Add(Program.drives[i].Letter, Program.drives[i].ToString()).Tag = Program.drives[i];                
                //check which type of driver it is
                if (!hash.ContainsKey(Program.drives[i].DriveType))
                {
                    GetDriveIcon(ref tvTree, Program.drives[i]);
                }
                tvTree.Nodes[rootindex].Nodes[i].ImageIndex = (int)hash[Program.drives[i].DriveType];
                // An empty-text child serves as the expand placeholder for drive nodes.
                tvTree.Nodes[rootindex].Nodes[i].Nodes.Add("");
            }
        }
        /// <summary>
        /// Expanding the tree manually.
        /// </summary>
        /// <param name="tvTree">TreeView control.</param>
        /// <param name="e">EventArgs</param>
        public static void BeforeExpand(ref TreeViewWithPaint tvTree, ref TreeViewCancelEventArgs e)
        {
            // Every expand discards the previous children and rebuilds them from current data.
            e.Node.Nodes.Clear();
            // Regex.IsMatch is a substring test here. Any node whose full path contains "Location"
            // anywhere is handled as part of the catalogue branch.
            if (Regex.IsMatch(e.Node.FullPath, "Location"))
            {
                object tag = e.Node.Tag;

                // Only the untagged "Location" node itself lists drives. Deeper nodes carry string
                // tags and list location segments.
                if ((e.Node.Text == "Location") && (tag == null))
                {
                    CreateDriveLocation(ref tvTree, ref e);
                    return;
                }

                CreateNextLocationNode(ref e, ref tvTree);               
                return;            
            }

            //if we are in a drive node we need to find the directories
             try
             {
                 // Strips the "My Computer\" prefix to get a file system path. Any exception
                 // below, such as a folder that cannot be read, ends the expand silently with
                 // whatever children were added so far.
                 string path = CleanPath(e.Node.FullPath);
                 DirectoryInfo dirs = new DirectoryInfo(path);
                 FileInfo[] file = dirs.GetFiles();
                 List<int> list = new List<int>();

                 long pSize = 0;
                 int pFiles = 0;
                 foreach (FileInfo f in file)
                 {
                     pSize += f.Length;
                     pFiles++;
                     FillList(ref list, f.Name);
                 }

                 // Drive nodes and untagged folders get a DirInfo holding the total size and count
                 // of the folder's direct files. An existing DirInfo is kept. After this, a drive
                 // node's tag is no longer a LogicalDrives, so AfterSelect shows folder size for
                 // it instead of free space.
                 if ((e.Node.Tag is LogicalDrives) || (e.Node.Tag == null))
                 {
                     e.Node.Tag = new DirInfo(pSize, pFiles, dirs.FullName);
                 }
                 
                 DirectoryInfo[] directories = dirs.GetDirectories();
                 if (directories.Length > 0)
                 {
                     // Folder and Open_Folder are added as a pair, so checking "Folder" alone
                     // covers both keys.
                     if (!hash.ContainsKey("Folder"))
                     {
                         tvTree.ImageList.Images.Add(GetDesktopIcon(IconSet.Folder));
                         hash.Add("Folder", tvTree.ImageList.Images.Count - 1);
                         tvTree.ImageList.Images.Add(GetDesktopIcon(IconSet.OpenFolder));
                         hash.Add("Open_Folder", tvTree.ImageList.Images.Count - 1);
                     }

                     // Drive nodes, whose text contains a colon, keep their drive icon. Folders
                     // show the open image while expanded, and BeforeCollapse restores the closed
                     // one.
                     if (!Regex.IsMatch(e.Node.Text, ":"))
                         e.Node.ImageIndex = (int)hash["Open_Folder"];
                     for (int i = 0; i < directories.Length; i++)
                     {
                         // Inserting at i keeps the order that GetDirectories returned.
                         e.Node.Nodes.Insert(i, directories[i].Name);
                     }//for ends here
                     // After the Clear, the only children are these directories, so each one gets
                     // a placeholder and the closed folder image.
                     for (int i = 0; i < e.Node.Nodes.Count; i++)
                     {
                         e.Node.Nodes[i].Nodes.Add("");
                         e.Node.Nodes[i].ImageIndex = (int)hash["Folder"];
                     }
                 }//if ends here
             }
             catch
             { 
             }
            
        }//method ends here

        /// <summary>
        /// Sorting the directories alphabetically.
        /// </summary>
        /// <param name="dirs">Directory informtion class.</param>
        public static void ArraySort(System.IO.DirectoryInfo[] dirs)
        {
            //sorting my directories
            System.IO.DirectoryInfo temp;
            // Bubble sort by name. Each pass carries the largest remaining name to the end, so
            // arraycount shrinks the inner range by one per pass, and a pass with no swap stops
            // early. For example, ["b","a","c"] swaps once on the first pass and ends after the
            // second.
            int arraycount = 1;
            bool isMoved = false;
            for (int r = 0; r < dirs.Length; r++)
            {
                for (int i = 0; i < dirs.Length - arraycount; i++)
                {
                    if (dirs[i].Name.CompareTo(dirs[i + 1].Name) == 1)
                    {
                        isMoved = true;
                        temp = dirs[i];
                        dirs[i] = dirs[i + 1];
                        dirs[i + 1] = temp;
                    }
                }
                if (!isMoved) break;
                isMoved = false;
                arraycount++;
            }//sort ends here

        }

        /// <summary>
        /// This function fills the List of id's to be filtered.
        /// </summary>
        /// <param name="ids">List of book id's</param>
        /// <param name="file">a file path</param>
        public static void FillList(ref List<int> ids, string file)
        {            
            // Resolves a file name to a book through the Files and Books tables. Both lookups
            // return 0 when nothing matches, and in that case nothing is added.
            int fileId = SearchFile(file);
            if (fileId != 0)
            {
                int bookId = SearchBook(fileId);
                if (bookId != 0)
                    ids.Add(bookId);
            }
        }
        /// <summary>
        /// This function sets the filter for the bookmark database.
        /// </summary>
        /// <param name="ids">Sets the filter.</param>
        public static void SetFilter(ref List<int> ids)
        {
            // Builds an OR filter from at most the first 50 ids; for example, [3, 7] gives
            // "Book_Id = '3' OR Book_Id = '7'". The variable i only marks whether the first term
            // has been written. An empty list leaves the current filter untouched, and a filter
            // the binding rejects is ignored.
            int i = 0;

            int y = ids.Count;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            if (ids.Count > 50)
            {
                y = 50;
            }

            for (int x = 0; x < y; x++)
            {
                if (i == 0)
                {
                    sb.Append("Book_Id = '" + Convert.ToString(ids[x]) + "'");
                    i++;
                }
                else
                {
                    sb.Append(" OR Book_Id = '" + Convert.ToString(ids[x]) + "'");
                }
            }
            if (ids.Count > 0)
            {
                try
                {
                    MainForm.bd.Filter = sb.ToString();
                }
                catch { }
            }

        }
        /// <summary>
        /// This function returns the clean path.
        /// </summary>
        /// <param name="strPath">a path.</param>
        /// <returns>Returns the clean path of a node.</returns>
        public static string CleanPath(string strPath)
        {
            // Removes the "My Computer\" prefix. When a ":\ [" label follows a drive, every "
            // [..]" group is removed, so "C:\ [Disk]\Temp" becomes "C:\Temp".
            strPath = strPath.Replace("My Computer\\", "");
            if (Regex.IsMatch(strPath, @":\\\s\[.*?\]"))
            {
                strPath = Regex.Replace(strPath, @"\s\[.*?\]", "");
            }
            return strPath;
        }
        /// <summary>
        /// Collapsing the tree manually.
        /// </summary>
        /// <param name="tvTree">TreeView control.</param>
        /// <param name="e">EventArgs</param>
        public static void BeforeCollapse(ref TreeViewWithPaint tvTree, ref TreeViewCancelEventArgs e)
        {
            // check if in location
            if (Regex.IsMatch(e.Node.FullPath, "Location"))
            {
                // Location nodes keep their icons when collapsed.
                return;
            }            

            //Check whether the state of the folder is changed or not
            if (e.Node.Text == "My Computer" || Regex.IsMatch(e.Node.Text,":") || e.Node.Text == "Location")
                return;
            // Folders return to the closed image. The "Folder" key exists by now because
            // BeforeExpand adds it before any folder node is created.
            e.Node.ImageIndex = (int)hash["Folder"];

        }

        public static void AfterSelect(ref TreeViewWithPaint tvTree, ref TreeViewEventArgs e, ref ToolStripStatusLabel st)
        {

            // The selected image follows the current image, so selecting a node does not switch
            // its icon.
            e.Node.SelectedImageIndex = e.Node.ImageIndex;
            // if in location...
            if (Regex.IsMatch(e.Node.FullPath, "Location"))
            {
                // Keeps only the text after the last backslash; for example, "Location\HDD :
                // Data\Books\a.pdf" gives "a.pdf". That name is then looked up as a FilePath.
                string path = Regex.Replace(e.Node.FullPath, @".*\\", ""); ;
                if (path != null)
                {
                    List<int> list = new List<int>();
                    FillList(ref list, path);
                    SetFilter(ref list);
                }
                return;
            }

            LogicalDrives d = e.Node.Tag as LogicalDrives;
            if (d != null)
            {
                // The drive's FreeSpace is divided by 1024 * 1024 and shown as MB.
                st.Text = "Available free space on " + d.Letter + " " + (d.FreeSpace / (1024 * 1024)).ToString() + " MB";
                return;
            }
            
            // A cached DirInfo is shown without touching the disk. The long division truncates, so
            // 5000 bytes shows as 4 Kb.
            DirInfo dir = e.Node.Tag as DirInfo;
            if (dir != null)
            {
                st.Text = "Folder size is: " + (dir.Size / 1024).ToString() + " Kb. Total files: " + dir.Files.ToString();
                return;
            }

            // The first selection of an untagged folder reads its files, caches a DirInfo on the
            // node, and shows the result.
            DirectoryInfo dirs = new DirectoryInfo(CleanPath(e.Node.FullPath));
             if (!dirs.Exists)
             {
                 st.Text = "";
                return;
             }
            
            FileInfo[] file = dirs.GetFiles();
            long size = 0;
            int files = 0;
            foreach (FileInfo f in file)
            {
                size += f.Length;
                files++;
            }
            e.Node.Tag = new DirInfo(size, files, dirs.FullName);
            st.Text = "Folder size is: " + (size / 1024).ToString() + " Kb. Total files: " + files.ToString();
        }

        public static int SearchFile(string strName)
        {
            if (Program.ds != null)
            {
                try
                {
                    // Doubles single quotes so the name can sit inside the quoted filter, then
                    // removes bracketed groups, so "a [2].pdf" is looked up as "a .pdf". Any error
                    // returns 0.
                    strName = strName.Replace("'", "''");
                    strName = Regex.Replace(strName, @"\[.*?\]", "");
                    DataRow[] dr = Program.ds.Files.Select("FilePath = '" + strName + "'");
                    if (dr.Length > 0)
                    {
                        return (int)dr[0]["File_Id"];
                    }
                }
                catch
                { 
                }
            }
            return 0;
        }
        
        /// <summary>
        /// Returns the Book_Id of the first Books row with this File_Id, or 0 when there is none or
        /// no dataset.
        /// </summary>
        public static int SearchBook(int nFileId)
        {
            if (Program.ds != null)
            {
                DataRow[] dr = Program.ds.Books.Select("File_Id = '"+nFileId.ToString()+"'");
                if (dr.Length > 0)
                {
                    return (int)dr[0]["Book_Id"];
                }
            }
            return 0;
        }

        public static void CreateNextLocationNode(ref TreeViewCancelEventArgs e, ref TreeViewWithPaint tvTree)
        {

            if (!hash.ContainsKey("File"))
            {
                tvTree.ImageList.Images.Add(GetDesktopIcon(IconSet.File));
                hash.Add("File", tvTree.ImageList.Images.Count - 1);
            }
            // The tag is either a drive id such as ":5:" or a location key such as "HDD :
            // Data\Books".
            string path = Convert.ToString(e.Node.Tag);          

            // A tag like ":5:" marks a drive node, whose children are the first segments of the
            // locations of that drive's books.
            if (Regex.IsMatch(path, ":.*:"))
            {
                // Splitting ":5:" gives "", "5", "", so words[1] is the drive id.
                string[] words = path.Split(':');

                DataRow[] rows = Program.ds.Books.Select("Drive_Id = " + words[1]);
                foreach (DataRow row in rows)
                {
                    // The first location segment becomes the child. For parent "HDD : Data" and
                    // location "Books\a.pdf", the key is "HDD : Data\Books" and the text is
                    // "Books". The ContainsKey check merges rows that share the same first
                    // segment.
                    string[] nextwords = Regex.Split(Convert.ToString(row["Location"]),@"\\");                   
                    string nTest = e.Node.Text + "\\" + nextwords[0];
                    if (!e.Node.Nodes.ContainsKey(nTest))
                    {
                        e.Node.Nodes.Add(nTest, nextwords[0]).Tag = nTest;
                        // A segment with more segments after it becomes an expandable node with a
                        // placeholder. The last segment gets the File icon.
                        if (nextwords.Length > 1)
                        {
                            TreeNode[] nodes = tvTree.Nodes.Find(nTest, true);
                            nodes[0].Nodes.Add("*");
                            nodes[0].ImageIndex = 0;
                        }
                        else
                        {
                            TreeNode[] nodes = tvTree.Nodes.Find(nTest, true);                            
                            nodes[0].ImageIndex = (int)hash["File"];
                        }

                    }
                }

                return;
            }

            // search for node   
            string[] subpath = Regex.Split(Convert.ToString(e.Node.Tag), @"\\");
            TreeNode[] element = tvTree.Nodes.Find(subpath[0], true);
            
            if (element.Length > 0)
            {
                string nTmpStr = "";
                // Rebuilds the remaining tag segments as a regex prefix, each escaped so it is
                // matched as written; "\\" in a verbatim string is an escaped backslash in the pattern.
                for (int n = 0; n < subpath.Length; n++)
                {
                    if (n != 0)
                        nTmpStr += Regex.Escape(subpath[n]) + @"\\";
                }


                // element[0] is the drive node, and its ":id:" tag supplies the drive id.
                string[] words = Convert.ToString(element[0].Tag).Split(':');                
                DataRow[] rows = Program.ds.Books.Select("Drive_Id = " + words[1]);
                foreach (DataRow row in rows)
                {
                    string str = Convert.ToString(row["Location"]);
                    string regexStr = "^" + nTmpStr;

                    // For the tag "HDD : Data\Books" the pattern is "^Books\\". Location
                    // "Books\Sci\a.pdf" matches, leaving "Sci\a.pdf", so the new child has key
                    // "HDD : Data\Books\Sci" and text "Sci".
                    if (Regex.IsMatch(str, regexStr))
                    {
                        //Find next node;
                        string[] nextwords = Regex.Split(Regex.Replace(str, regexStr,""), @"\\");
                        string nTest = Convert.ToString(e.Node.Tag) + "\\" + nextwords[0];

                        if (!e.Node.Nodes.ContainsKey(nTest))
                        {
                            e.Node.Nodes.Add(nTest, nextwords[0]).Tag = nTest;                           
                            
                            if (nextwords.Length > 1)
                            {
                                TreeNode[] nodes = tvTree.Nodes.Find(nTest, true);
                                nodes[0].Nodes.Add("*");
                                nodes[0].ImageIndex = 0;
                            }
                            else
                            {
                                TreeNode[] nodes = tvTree.Nodes.Find(nTest, true);
                                nodes[0].ImageIndex = (int)hash["File"];
                            }
                            
                        }
                    }
                }
               
              

                
            }//if length ends here

        }//function

        public static void RemoveNode(ref TreeViewWithPaint tvTree,string letter)
        {
            // Removes the first node anywhere in the tree whose key equals the letter; nothing
            // happens if there is none.
            TreeNode[] node = tvTree.Nodes.Find(letter,true);
            if (node.Length > 0)
            {
                node[0].Remove();
            }
        }

        public static void AddNewDriveNode(ref TreeViewWithPaint tvTree, LogicalDrives drive)
        {
            // Runs only when a top-level "My Computer" node exists.
            TreeNode[] computer = tvTree.Nodes.Find("My Computer",false);
            if (computer.Length > 0)
            {                
                // Makes sure the drive type has an image before hash is indexed by it.
                GetDriveIcon(ref tvTree, drive);

                for (int i = 0; i < Program.drives.Count; i++)
                {
                    if (Program.drives[i].Letter == drive.Letter)
                    {
                        // If the previous drive has no node, IndexOfKey returns -1 and the new
                        // node goes in at position 0. A drive missing from Program.drives is not
                        // inserted at all.
                        if (i == 0)
                        {
                            // The new drive goes in relative to its neighbour in Program.drives,
                            // so the node order follows that list; the first drive goes first.
                            computer[0].Nodes.Insert(0, drive.Letter, drive.ToString(), (int)hash[drive.DriveType], (int)hash[drive.DriveType]).Tag = drive;
                        }
                        else
                        {
                            computer[0].Nodes.Insert(computer[0].Nodes.IndexOfKey(Program.drives[i - 1].Letter) + 1, drive.Letter, drive.ToString(), (int)hash[drive.DriveType], (int)hash[drive.DriveType]).Tag = drive;
                        }
                    }
                }                
         
                // Gives the new drive node its expand placeholder.
                TreeNode[] nodes = computer[0].Nodes.Find(drive.Letter,false);
                if (nodes.Length > 0)
                {
                    nodes[0].Nodes.Add("*");
                }
            }
        }

        public static void UpdateDriveNode(ref TreeViewWithPaint tvTree, LogicalDrives drive)
        {
            // Finds the node by its letter key anywhere in the tree; nothing happens if it is
            // gone.
            TreeNode[] nodes = tvTree.Nodes.Find(drive.Letter, true);
            if (nodes.Length > 0)
            {
                GetDriveIcon(ref tvTree, drive);
                // The node takes the updated drive again, as an expand may have replaced its tag.
                nodes[0].Tag = drive;
                nodes[0].Text = drive.ToString();
            }
        }
        
        public static void GetDriveIcon(ref TreeViewWithPaint tvTree, LogicalDrives drive)
        {
            // The drive type string must name an IconSet member, compared case-insensitively, or
            // Enum.Parse throws.
            if (!hash.ContainsKey(drive.DriveType))
            {
                IconSet type = (IconSet)Enum.Parse(typeof(IconSet), drive.DriveType, true);
                tvTree.ImageList.Images.Add(GetDesktopIcon(type));
                hash.Add(drive.DriveType, tvTree.ImageList.Images.Count - 1);
            }
        }

        public static Icon GetDesktopIcon(IconSet set)
        {
            IntPtr[] phiconLarge = new IntPtr[1];
            IntPtr[] phiconSmall = new IntPtr[1];
            // Extracts one icon at the set's index from the system's shell32.dll. The small icon
            // is cloned so the managed Icon owns its own copy, and then its native handle is
            // freed.
            ExtractIconEx(Environment.SystemDirectory + "\\" + "shell32.dll", Convert.ToInt32(set), phiconLarge, phiconSmall, 1);

            try
            {
                Icon lIcon = (Icon)Icon.FromHandle(phiconSmall[0]).Clone();
                DestroyIcon(phiconSmall[0]);
                return lIcon;
            }
            catch
            {
                // On any exception myComp is returned instead. myComp is null until
                // CreateRootNodes has set it.
                return myComp;
            }
        }

        public static Icon GetDesktopLargeIcon(IconSet set)
        {
            IntPtr[] phiconLarge = new IntPtr[1];
            IntPtr[] phiconSmall = new IntPtr[1];
            // Performs the same extraction as GetDesktopIcon but returns the large icon.
            ExtractIconEx(Environment.SystemDirectory + "\\" + "shell32.dll", Convert.ToInt32(set), phiconLarge, phiconSmall, 1);
            
            try
            {
                // The large handle is cloned; both extracted handles are destroyed.
                Icon lIcon = (Icon)Icon.FromHandle(phiconLarge[0]).Clone();
                DestroyIcon(phiconLarge[0]);
                DestroyIcon(phiconSmall[0]);
                return lIcon;
            }
            catch
            {
                return myComp;
            }
        }
    }//class ends here
    /// <summary>
    /// Snapshot of a folder's direct files: their total bytes, their count and the folder's full
    /// path. It is stored as a node tag so AfterSelect can show it without reading the disk again.
    /// </summary>
    class DirInfo
    {
        private long size;
        private int files;
        private string path;
        public DirInfo(long s, int fil, string p)
        {
            size = s;
            files = fil;
            path = p;
        }
        public long Size
        {
            get { return size; }
        }
        public int Files
        {
            get { return files; }
        }
        public string Path
        {
            get { return path; }
        }
    }
}
