using System;
using System.IO;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// One book of Program.ds as the editor and the main window see it: genre, publisher, series
    /// and authors by name, and the book file and covers as full paths. The Books row keeps each
    /// path relative to its drive (Location/Drive_Id, Front/Drive_Front, Back/Drive_Back), so a
    /// book on a CD is found again whatever letter the disk gets.
    /// </summary>
    public class GetParametersBook
    {
        /// <summary>
        /// Text of an empty genre, publisher or series link.
        /// </summary>
        public const string NoValue = "Add To...";

        public List<string> al = new List<string>();

        // Paths as read, so ModifyBook rewrites a path and its drive only when it changed.
        private string location0, front0, back0;
        private object drive_Id = DBNull.Value;

        public int Book_Id { get; set; }
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public DateTime Date { get; set; }
        public string Pages { get; set; }
        public int Gen_Id { get; set; }
        public string Genre { get; set; }
        public string Publishers { get; set; }
        public string Series { get; set; }
        public string Language { get; set; }
        public string Edition { get; set; }
        public string Isbn_10 { get; set; }
        public string Isbn_13 { get; set; }
        public int ISBNPrefix { get; set; }
        public string Paperback { get; set; }
        public string Weight { get; set; }
        public string Price { get; set; }
        public string[] Dimension { get; set; }
        public string Description { get; set; }
        public string Toc { get; set; }
        public string Location { get; set; }
        public string Size_nature { get; set; }
        public string Front_cover { get; set; }
        public string Back_cover { get; set; }
        public string Web_links { get; set; }
        public byte[] Thumbs { get; set; }
        public DateTime? Date_Add { get; set; }
        public DateTime? Date_Last_Access { get; set; }
        public string View_count { get; set; }
        public int Rating { get; set; }

        public List<string> Alauthors
        {
            get { return al; }
        }

        /// <summary>
        /// Reads the book from Program.ds; Book_Id 0 (or an id not in the table) gives an empty new
        /// book.
        /// </summary>
        public GetParametersBook(int Book_Id)
        {
            this.Book_Id = Book_Id;
            Date = DateTime.Today;
            Genre = Publishers = Series = NoValue;
            Size_nature = "0";
            DataRow row = Book_Id == 0 ? null : Program.ds.Books.FindByBook_Id(Book_Id);
            if (row == null)
            {
                this.Book_Id = 0;
                return;
            }

            Title = Text(row, "Title");
            Subtitle = Text(row, "Subtitle");
            if (!Convert.IsDBNull(row["Date"]))
                Date = Convert.ToDateTime(row["Date"]);
            Pages = Text(row, "Pages");
            if (!Convert.IsDBNull(row["Gen_Id"]))
            {
                DataRow g = Program.ds.Genre.FindByGen_Id(Convert.ToInt32(row["Gen_Id"]));
                if (g != null)
                {
                    Gen_Id = Convert.ToInt32(row["Gen_Id"]);
                    Genre = g["Name"].ToString();
                }
            }
            if (!Convert.IsDBNull(row["Pub_Id"]))
            {
                DataRow p = Program.ds.Publishers.FindByPub_Id(Convert.ToInt32(row["Pub_Id"]));
                if (p != null)
                    Publishers = p["Name"].ToString();
            }
            if (!Convert.IsDBNull(row["Ser_Id"]))
            {
                DataRow s = Program.ds.Series.FindBySer_Id(Convert.ToInt32(row["Ser_Id"]));
                if (s != null)
                    Series = s["Name"].ToString();
            }
            Language = Text(row, "Language");
            Edition = Text(row, "Edition");
            Isbn_10 = Text(row, "ISBN_10");
            Isbn_13 = Text(row, "ISBN_13");
            if (!Convert.IsDBNull(row["Prefix_Id"]))
                ISBNPrefix = Convert.ToInt32(row["Prefix_Id"]);
            Paperback = Text(row, "Paperback");
            Weight = Text(row, "Weight");
            Price = Text(row, "Price");
            // "20 x 13 x 2" gives { "20", "13", "2" }.
            string dim = Text(row, "Dimension");
            if (!string.IsNullOrEmpty(dim))
                Dimension = Array.ConvertAll(dim.Split('x'), delegate(string d) { return d.Trim(); });
            Description = Text(row, "Description");
            Toc = Text(row, "Toc");
            Web_links = Text(row, "Web_links");
            if (!Convert.IsDBNull(row["Size_Nature"]))
                Size_nature = row["Size_Nature"].ToString();
            if (!Convert.IsDBNull(row["Thumbs"]))
                Thumbs = (byte[])row["Thumbs"];
            if (!Convert.IsDBNull(row["Date_Add"]))
                Date_Add = Convert.ToDateTime(row["Date_Add"]);
            if (!Convert.IsDBNull(row["Date_Last_Access"]))
                Date_Last_Access = Convert.ToDateTime(row["Date_Last_Access"]);
            View_count = Text(row, "View_count");
            if (!Convert.IsDBNull(row["Rating"]))
                Rating = Convert.ToInt32(row["Rating"]);

            drive_Id = row["Drive_Id"];
            Location = location0 = FullPath(row["Drive_Id"], row["Location"]);
            Front_cover = front0 = FullPath(row["Drive_Front"], row["Front"]);
            Back_cover = back0 = FullPath(row["Drive_Back"], row["Back"]);

            FillAuthors();
        }

        static string Text(DataRow row, string column)
        {
            return Convert.IsDBNull(row[column]) ? null : row[column].ToString();
        }

        /// <summary>
        /// Fills the author list from the book's Book_Author links, in the order they were added.
        /// </summary>
        public void FillAuthors()
        {
            foreach (DataRow ba in Links())
            {
                DataRow a = Program.ds.Authors.FindByAuthor_Id(Convert.ToInt32(ba["Author_Id"]));
                if (a != null)
                    al.Add(a["Name"].ToString());
            }
        }

        /// <summary>
        /// The book's Book_Author rows in table order, which is the order they were written in
        /// (Select would sort them by the key, Book_Id and Author_Id).
        /// </summary>
        List<DataRow> Links()
        {
            List<DataRow> links = new List<DataRow>();
            foreach (DataRow ba in Program.ds.Book_Author.Rows)
                if (ba.RowState != DataRowState.Deleted && Convert.ToInt32(ba["Book_Id"]) == Book_Id)
                    links.Add(ba);
            return links;
        }

        /// <summary>
        /// The authors joined as in "Author One, Author Two".
        /// </summary>
        public string AuthorsToString()
        {
            return string.Join(", ", al.ToArray());
        }

        #region drives

        /// <summary>
        /// The root where the drive of the Drives table is mounted now, ending with a separator
        /// (e.g. "D:\"), or null when no mounted drive has its serial.
        /// </summary>
        public static string GetDriveLetter(int Drive_Id)
        {
            DataRow[] rows = Program.ds.Drives.Select("Drive_Id = " + Drive_Id);
            if (rows.Length == 0)
                return null;
            LogicalDrives ld = Mounted(rows[0]);
            return ld == null ? null : Root(ld.Letter);
        }

        static List<LogicalDrives> Drives()
        {
            if (Program.drives == null)
                Program.drives = new List<LogicalDrives>();
            if (Program.drives.Count == 0)
                LogicalDrives.LoadInfo(ref Program.drives);
            return Program.drives;
        }

        static string Root(string letter)
        {
            if (letter.EndsWith(Path.DirectorySeparatorChar.ToString()) || letter.EndsWith("\\"))
                return letter;
            return letter + Path.DirectorySeparatorChar;
        }

        static LogicalDrives Mounted(DataRow drive)
        {
            foreach (LogicalDrives ld in Drives())
                if (Convert.ToString(ld.Serial) == Convert.ToString(drive["Serial"])
                    && string.Equals(ld.DriveType, Convert.ToString(drive["Type"]), StringComparison.OrdinalIgnoreCase))
                    return ld;
            return null;
        }

        /// <summary>
        /// The mounted drive holding the path: the longest root the path starts with.
        /// </summary>
        static LogicalDrives DriveOf(string path)
        {
            LogicalDrives found = null;
            foreach (LogicalDrives ld in Drives())
                if (path.StartsWith(Root(ld.Letter), StringComparison.OrdinalIgnoreCase)
                    && (found == null || ld.Letter.Length > found.Letter.Length))
                    found = ld;
            return found;
        }

        static string FullPath(object driveId, object relative)
        {
            if (Convert.IsDBNull(relative) || relative == null)
                return null;
            if (Convert.IsDBNull(driveId) || driveId == null)
                return relative.ToString();
            // While the drive is not mounted the path stays relative to it, so it is kept as it
            // is when the book is saved.
            string letter = GetDriveLetter(Convert.ToInt32(driveId));
            return letter == null ? relative.ToString() : letter + relative;
        }

        /// <summary>
        /// The Drives row of a mounted drive (Type, Name, Serial); a drive met for the first time
        /// is added to the table and the file.
        /// </summary>
        static int DriveId(LogicalDrives ld)
        {
            foreach (DataRow dr in Program.ds.Drives.Rows)
                if (dr.RowState != DataRowState.Deleted
                    && Convert.ToString(dr["Serial"]) == Convert.ToString(ld.Serial)
                    && string.Equals(Convert.ToString(dr["Type"]), ld.DriveType, StringComparison.OrdinalIgnoreCase))
                    return Convert.ToInt32(dr["Drive_Id"]);

            DataRow row = Program.ds.Drives.NewRow();
            row["Type"] = ld.DriveType;
            row["Name"] = ld.Name;
            row["Serial"] = Convert.ToString(ld.Serial);
            Program.ds.Drives.Rows.Add(row);
            new DrivesTableAdapter(Program.strFile).Update(Program.ds.Drives);
            return Convert.ToInt32(row["Drive_Id"]);
        }

        /// <summary>
        /// Splits a full path into its drive's id and the part after the drive's root; a path on
        /// no known drive is kept whole with no drive.
        /// </summary>
        static void SplitPath(string path, DataRow row, string column, string driveColumn)
        {
            if (string.IsNullOrEmpty(path))
            {
                row[column] = DBNull.Value;
                row[driveColumn] = DBNull.Value;
                return;
            }
            LogicalDrives ld = DriveOf(path);
            if (ld == null)
            {
                row[column] = path;
                row[driveColumn] = DBNull.Value;
                return;
            }
            row[driveColumn] = DriveId(ld);
            row[column] = path.Substring(Root(ld.Letter).Length);
        }

        static string DriveText(object name, object serial)
        {
            string text = Convert.ToString(name);
            return string.IsNullOrEmpty(text) ? Convert.ToString(serial) : text;
        }

        DataRow DriveRow()
        {
            if (Convert.IsDBNull(drive_Id))
                return null;
            DataRow[] rows = Program.ds.Drives.Select("Drive_Id = " + Convert.ToInt32(drive_Id));
            return rows.Length == 0 ? null : rows[0];
        }

        /// <summary>
        /// The disk to ask for when the book file is absent: the name (or serial) of the book's
        /// drive while it is not mounted, otherwise null.
        /// </summary>
        public string LocationDrive
        {
            get
            {
                DataRow dr = DriveRow();
                if (dr == null || Mounted(dr) != null)
                    return null;
                return DriveText(dr["Name"], dr["Serial"]);
            }
        }

        /// <summary>
        /// The name (or serial) of the drive that holds the book file.
        /// </summary>
        public string LocationDriveName
        {
            get
            {
                LogicalDrives ld = string.IsNullOrEmpty(Location) ? null : DriveOf(Location);
                if (ld != null)
                    return DriveText(ld.Name, ld.Serial);
                DataRow dr = DriveRow();
                return dr == null ? null : DriveText(dr["Name"], dr["Serial"]);
            }
        }

        /// <summary>
        /// The drive type of the book file (an ExplorerTree.IconSet name), or null.
        /// </summary>
        public string LocationType
        {
            get
            {
                LogicalDrives ld = string.IsNullOrEmpty(Location) ? null : DriveOf(Location);
                if (ld != null)
                    return ld.DriveType;
                DataRow dr = DriveRow();
                return dr == null ? null : Convert.ToString(dr["Type"]);
            }
        }

        #endregion

        #region writing

        static bool Changed(string path, string read)
        {
            return (path ?? "") != (read ?? "");
        }

        static void Set(DataRow row, string column, object value)
        {
            if (value == null || (value is string && (string)value == ""))
                row[column] = DBNull.Value;
            else
                row[column] = Convert.ChangeType(value, row.Table.Columns[column].DataType);
        }

        /// <summary>
        /// Writes one added or changed row to the file through a set of its own (the loaded set
        /// carries the main window's computed columns) and brings back the id the file gave.
        /// </summary>
        static void WriteRow(DataRow row)
        {
            DataSet1 one = new DataSet1();
            DataTable t = one.Tables[row.Table.TableName];
            t.ImportRow(row);
            switch (row.Table.TableName)
            {
                case "Books":
                    new BooksDataTableAdapter(Program.strFile).Update(one.Books);
                    break;
                case "Publishers":
                    new PublishersTableAdapter(Program.strFile).Update(one.Publishers);
                    break;
                case "Series":
                    new SeriesTableAdapter(Program.strFile).Update(one.Series);
                    break;
                case "Authors":
                    new AuthorsTableAdapter(Program.strFile).Update(one.Authors);
                    break;
            }
            if (row.RowState == DataRowState.Added)
            {
                DataColumn id = row.Table.PrimaryKey[0];
                row[id] = t.Rows[0][id.ColumnName];
            }
            row.AcceptChanges();
        }

        /// <summary>
        /// The id of a publisher or series by name; a new name is added when the user agrees, and
        /// the placeholder or a refusal gives no id.
        /// </summary>
        static object IdByName(DataTable table, string name, string title, string message)
        {
            if (string.IsNullOrEmpty(name) || name == NoValue)
                return DBNull.Value;
            foreach (DataRow r in table.Rows)
                if (r.RowState != DataRowState.Deleted && r["Name"].ToString() == name)
                    return r[table.PrimaryKey[0]];

            if (MessageBox.Show(string.Format(message, name), title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return DBNull.Value;
            DataRow row = table.NewRow();
            row["Name"] = name;
            table.Rows.Add(row);
            WriteRow(row);
            return row[table.PrimaryKey[0]];
        }

        /// <summary>
        /// Writes the book back to Program.ds and the file: a new book (Book_Id 0) gets its row and
        /// then its id; the Book_Author links are rewritten in the order of the author list.
        /// </summary>
        public void ModifyBook()
        {
            DataRow row = Book_Id == 0 ? Program.ds.Books.NewRow() : Program.ds.Books.FindByBook_Id(Book_Id);

            Set(row, "Title", Title);
            Set(row, "Subtitle", Subtitle);
            // A book without a date keeps none unless another date was chosen (moves and rescans save too).
            if (Book_Id == 0 || !Convert.IsDBNull(row["Date"]) || Date != DateTime.Today)
                row["Date"] = Date;
            Set(row, "Pages", Pages);
            row["Gen_Id"] = Gen_Id == 0 ? DBNull.Value : (object)Gen_Id;
            row["Pub_Id"] = IdByName(Program.ds.Publishers, Publishers, StringResources.GPB_addnewpublisher, StringResources.GPB_addnewpubmess);
            row["Ser_Id"] = IdByName(Program.ds.Series, Series, StringResources.GPB_addnewseries, StringResources.GPB_addnewseriesmess);
            Set(row, "Language", Language);
            Set(row, "Edition", Edition);
            Set(row, "ISBN_10", Isbn_10 == null ? null : Isbn_10.Trim().Replace("-", ""));
            Set(row, "ISBN_13", Isbn_13 == null ? null : Isbn_13.Trim().Replace("-", ""));
            row["Prefix_Id"] = ISBNPrefix == 0 ? DBNull.Value : (object)ISBNPrefix;
            Set(row, "Paperback", Paperback);
            Set(row, "Weight", Weight);
            Set(row, "Price", Price);
            Set(row, "Dimension", Dimension == null ? null : string.Join(" x ", Dimension));
            Set(row, "Description", Description);
            Set(row, "Toc", Toc);
            Set(row, "Web_links", Web_links);
            Set(row, "Size_Nature", Size_nature);
            row["Thumbs"] = Thumbs == null ? DBNull.Value : (object)Thumbs;
            row["Rating"] = Rating;

            if (Book_Id == 0 || Changed(Location, location0))
                SplitPath(Location, row, "Location", "Drive_Id");
            if (Book_Id == 0 || Changed(Front_cover, front0))
                SplitPath(Front_cover, row, "Front", "Drive_Front");
            if (Book_Id == 0 || Changed(Back_cover, back0))
                SplitPath(Back_cover, row, "Back", "Drive_Back");

            if (Book_Id == 0)
            {
                row["Date_Add"] = DateTime.Now;
                Program.ds.Books.Rows.Add(row);
            }
            WriteRow(row);
            Book_Id = Convert.ToInt32(row["Book_Id"]);
            drive_Id = row["Drive_Id"];
            location0 = Location;
            front0 = Front_cover;
            back0 = Back_cover;

            SaveAuthors();
        }

        /// <summary>
        /// Replaces the book's Book_Author links by one link per listed author, in list order;
        /// a name not in Authors is added there first.
        /// </summary>
        void SaveAuthors()
        {
            List<string> linked = new List<string>();
            foreach (DataRow ba in Links())
            {
                DataRow a = Program.ds.Authors.FindByAuthor_Id(Convert.ToInt32(ba["Author_Id"]));
                linked.Add(a == null ? null : a["Name"].ToString());
            }
            if (string.Join("\n", linked.ToArray()) == string.Join("\n", al.ToArray()))
                return;

            foreach (DataRow ba in Links())
                ba.Delete();

            foreach (string name in al)
            {
                object author_Id = null;
                foreach (DataRow a in Program.ds.Authors.Rows)
                    if (a.RowState != DataRowState.Deleted && a["Name"].ToString() == name)
                        author_Id = a["Author_Id"];
                if (author_Id == null)
                {
                    DataRow a = Program.ds.Authors.NewRow();
                    a["Name"] = name;
                    Program.ds.Authors.Rows.Add(a);
                    WriteRow(a);
                    author_Id = a["Author_Id"];
                }
                DataRow link = Program.ds.Book_Author.NewRow();
                link["Book_Id"] = Book_Id;
                link["Author_Id"] = author_Id;
                Program.ds.Book_Author.Rows.Add(link);
            }
            new Book_AuthorTableAdapter(Program.strFile).Update(Program.ds.Book_Author);
            Program.ds.Book_Author.AcceptChanges();
        }

        #endregion
    }
}
