/*
 * Holds the catalogue in memory as eleven typed tables. Each table builds its own columns and key
 * through the static helpers Id, Key and Add, and gives typed column handles, row creation, FindBy
 * lookups and enumeration. Each row type reads its columns through Get, which throws on DBNull, so
 * a caller checks the matching IsXxxNull first or fills the column. The tables override the row
 * and instance factories, so rows made by the table and tables made by cloning keep their typed
 * classes, and the casts in the indexers, enumerators and set properties hold.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace solmeren
{
    /// <summary>
    /// Typed data set of a catalogue, in the shape of a generated one: one typed table per table
    /// of the catalogue file, typed rows, FindBy on the keys. Ids are given by the file; new rows
    /// get negative ids (-1, -2 ...) until the table adapter reads the real id back. Relations and
    /// computed columns are added by MainForm after loading. Books.Sources is a scratch column
    /// that is not kept in the file.
    /// </summary>
    public partial class DataSet1 : DataSet
    {
        /// <summary>
        /// Adds the tables in a fixed order, each building its own columns and key. The name each
        /// table passes to its base constructor is the string its property below looks it up by, so
        /// the two must stay equal.
        /// </summary>
        public DataSet1()
        {
            // The set's name, used for instance as the root element name when the set is written
            // out as XML.
            DataSetName = "DataSet1";
            // Books holds Pub_Id, Gen_Id, Ser_Id, Drive_Id, File_Id and Prefix_Id columns that
            // match the other tables' keys, but no relation or foreign key is set here, so adding
            // the tables in another order changes only their index in Tables.
            Tables.Add(new BooksDataTable());
            Tables.Add(new GenreDataTable());
            Tables.Add(new PublishersDataTable());
            Tables.Add(new SeriesDataTable());
            Tables.Add(new AuthorsDataTable());
            // Link table with no counted id of its own: each row pairs one book with one author.
            Tables.Add(new Book_AuthorDataTable());
            Tables.Add(new DrivesDataTable());
            // One column only, which is also its key, so each drive id can appear at most once.
            Tables.Add(new DriveHistoryDataTable());
            Tables.Add(new FilesDataTable());
            // The one table keyed by text instead of a counted number.
            Tables.Add(new LocationHistoryDataTable());
            Tables.Add(new ISBNPrefixDataTable());
        }

        // Clone (and so GetChanges) makes a DataSet1 through this constructor, then replaces its
        // tables by clones of the typed tables, so the properties look the tables up by name.
        public BooksDataTable Books { get { return (BooksDataTable)Tables["Books"]; } }
        /// <summary>
        /// A missing table name gives null; a table of that name which is not a GenreDataTable
        /// makes the cast throw instead.
        /// </summary>
        public GenreDataTable Genre { get { return (GenreDataTable)Tables["Genre"]; } }
        public PublishersDataTable Publishers { get { return (PublishersDataTable)Tables["Publishers"]; } }
        public SeriesDataTable Series { get { return (SeriesDataTable)Tables["Series"]; } }
        public AuthorsDataTable Authors { get { return (AuthorsDataTable)Tables["Authors"]; } }
        public Book_AuthorDataTable Book_Author { get { return (Book_AuthorDataTable)Tables["Book_Author"]; } }
        public DrivesDataTable Drives { get { return (DrivesDataTable)Tables["Drives"]; } }
        public DriveHistoryDataTable DriveHistory { get { return (DriveHistoryDataTable)Tables["DriveHistory"]; } }
        public FilesDataTable Files { get { return (FilesDataTable)Tables["Files"]; } }
        public LocationHistoryDataTable LocationHistory { get { return (LocationHistoryDataTable)Tables["LocationHistory"]; } }
        /// <summary>
        /// Like the other properties, reads the table afresh on each call instead of caching it,
        /// which is what lets a clone's replaced tables be found.
        /// </summary>
        public ISBNPrefixDataTable ISBNPrefix { get { return (ISBNPrefixDataTable)Tables["ISBNPrefix"]; } }

        /// <summary>
        /// Whether a column is kept in the catalogue file: computed columns and the Books.Sources
        /// mark are not.
        /// </summary>
        internal static bool IsStored(DataColumn column)
        {
            // Expression is an empty string on an ordinary column, so any computed column (say one
            // added with the expression "Parent(x).Name") returns false. The name test is not tied
            // to Books: a column called Sources in any table would also be left out.
            return column.Expression.Length == 0 && column.ColumnName != "Sources";
        }

        // Id counted by the set: -1, -2 ... until the file gives the real one.
        static void Id(DataTable table, string name)
        {
            // Goes through Key, so the counted id is an int column that refuses DBNull.
            DataColumn column = Key(table, name);
            column.AutoIncrement = true;
            // The first new row in the table gets -1.
            column.AutoIncrementSeed = -1;
            // Each further new row goes one lower: -2, then -3, and so on.
            column.AutoIncrementStep = -1;
        }

        /// <summary>
        /// Used by Id for counted keys and directly by Book_Author and DriveHistory, whose key
        /// values are given by the caller and not counted.
        /// </summary>
        static DataColumn Key(DataTable table, string name)
        {
            // -1 leaves MaxLength unset, as it has no meaning for an int column.
            DataColumn column = Add(table, name, typeof(int), -1);
            // A row added without this value fails on Rows.Add rather than later, when the key is
            // read.
            column.AllowDBNull = false;
            return column;
        }

        // maxLength -1 for every type but short text (TEXT(n) in the file; -1 there is MEMO).
        static DataColumn Add(DataTable table, string name, Type type, int maxLength)
        {
            // Adding a second column of the same name to one table throws, so each name appears
            // once per constructor.
            DataColumn column = table.Columns.Add(name, type);
            // Only a positive length is applied; -1 and 0 leave the column unlimited. Callers pass
            // a positive length only for string columns.
            if (maxLength > 0)
                column.MaxLength = maxLength;
            // Returned so callers can set Unique or DefaultValue on the same line.
            return column;
        }

        /// <summary>
        /// Shared getter behind every typed row property; T must be the column's DataType, which
        /// each property below keeps by passing the type it was added with.
        /// </summary>
        static T Get<T>(DataRow row, string column)
        {
            // Reads the current version of the value; on a row already deleted this throws before
            // the null test is reached.
            object value = row[column];
            // DBNull cannot be unboxed to int or DateTime, and would give a non-string object for
            // string, so it is turned into an exception that names the column and table, e.g. "The
            // value for column 'Pages' in table 'Books' is DBNull."
            if (value is DBNull)
                throw new StrongTypingException("The value for column '" + column + "' in table '" + row.Table.TableName + "' is DBNull.", null);
            // Unboxes or casts the stored value: Pages holding 320 returns 320 as int.
            return (T)value;
        }


        /// <summary>Table Books.</summary>
        public class BooksDataTable : DataTable, IEnumerable<BooksRow>
        {
            /// <summary>
            /// Columns are added in this order, so it sets their position in the table and in any
            /// grid or file built from the column list; the typed properties look them up by name
            /// and do not depend on it.
            /// </summary>
            public BooksDataTable() : base("Books")
            {
                // New books get -1, -2 … from Id until the real id is read back.
                Id(this, "Book_Id");
                Add(this, "Title", typeof(string), 255);
                Add(this, "Subtitle", typeof(string), 255);
                Add(this, "Pub_Id", typeof(int), -1);
                Add(this, "Gen_Id", typeof(int), -1);
                // Date, Date_Add and Date_Last_Access are typed DateTime, so any text value
                // written to them must convert to a date.
                Add(this, "Date", typeof(DateTime), -1);
                Add(this, "Pages", typeof(int), -1);
                Add(this, "Ser_Id", typeof(int), -1);
                Add(this, "Language", typeof(string), 255);
                Add(this, "Edition", typeof(string), 255);
                Add(this, "ISBN_10", typeof(string), 255);
                Add(this, "ISBN_13", typeof(string), 255);
                Add(this, "Paperback", typeof(string), 255);
                Add(this, "Weight", typeof(string), 255);
                Add(this, "Price", typeof(string), 255);
                Add(this, "Dimension", typeof(string), 255);
                // -1 for Description, Toc and Location leaves them without a length limit, unlike
                // the 255-character text columns above.
                Add(this, "Description", typeof(string), -1);
                Add(this, "Toc", typeof(string), -1);
                Add(this, "Location", typeof(string), -1);
                Add(this, "Size_Nature", typeof(int), -1);
                Add(this, "Drive_Id", typeof(int), -1);
                Add(this, "File_Id", typeof(int), -1);
                Add(this, "Type_File", typeof(int), -1);
                Add(this, "Front", typeof(string), -1);
                Add(this, "Drive_Front", typeof(int), -1);
                Add(this, "Back", typeof(string), -1);
                Add(this, "Drive_Back", typeof(int), -1);
                Add(this, "Cover_Id", typeof(int), -1);
                // Raw bytes; nothing in this set decodes them.
                Add(this, "Thumbs", typeof(byte[]), -1);
                Add(this, "Web_links", typeof(string), -1);
                Add(this, "Date_Add", typeof(DateTime), -1);
                Add(this, "Date_Last_Access", typeof(DateTime), -1);
                Add(this, "View_count", typeof(int), -1);
                Add(this, "Rating", typeof(int), -1);
                Add(this, "Prefix_Id", typeof(int), -1);
                Add(this, "Type_Id", typeof(int), -1);
                // Rows added without a value get false instead of DBNull, so reading Sources on a
                // fresh row does not throw from Get.
                Add(this, "Sources", typeof(bool), -1).DefaultValue = false;
                // Set after all columns exist; it makes Book_Id unique and non-null, and is what
                // Rows.Find in FindByBook_Id searches.
                PrimaryKey = new DataColumn[] { Columns["Book_Id"] };
            }

            /// <summary>
            /// Rows.Count also counts rows marked deleted until their changes are accepted.
            /// </summary>
            public int Count { get { return Rows.Count; } }
            /// <summary>
            /// May return a row marked deleted, whose typed getters then throw when they read the
            /// value.
            /// </summary>
            public BooksRow this[int index] { get { return (BooksRow)Rows[index]; } }
            /// <summary>
            /// Each column property looks the column up by name on every call.
            /// </summary>
            public DataColumn Book_IdColumn { get { return Columns["Book_Id"]; } }
            public DataColumn TitleColumn { get { return Columns["Title"]; } }
            public DataColumn SubtitleColumn { get { return Columns["Subtitle"]; } }
            public DataColumn Pub_IdColumn { get { return Columns["Pub_Id"]; } }
            public DataColumn Gen_IdColumn { get { return Columns["Gen_Id"]; } }
            public DataColumn DateColumn { get { return Columns["Date"]; } }
            public DataColumn PagesColumn { get { return Columns["Pages"]; } }
            public DataColumn Ser_IdColumn { get { return Columns["Ser_Id"]; } }
            public DataColumn LanguageColumn { get { return Columns["Language"]; } }
            public DataColumn EditionColumn { get { return Columns["Edition"]; } }
            public DataColumn ISBN_10Column { get { return Columns["ISBN_10"]; } }
            public DataColumn ISBN_13Column { get { return Columns["ISBN_13"]; } }
            public DataColumn PaperbackColumn { get { return Columns["Paperback"]; } }
            public DataColumn WeightColumn { get { return Columns["Weight"]; } }
            public DataColumn PriceColumn { get { return Columns["Price"]; } }
            public DataColumn DimensionColumn { get { return Columns["Dimension"]; } }
            public DataColumn DescriptionColumn { get { return Columns["Description"]; } }
            public DataColumn TocColumn { get { return Columns["Toc"]; } }
            public DataColumn LocationColumn { get { return Columns["Location"]; } }
            public DataColumn Size_NatureColumn { get { return Columns["Size_Nature"]; } }
            public DataColumn Drive_IdColumn { get { return Columns["Drive_Id"]; } }
            public DataColumn File_IdColumn { get { return Columns["File_Id"]; } }
            public DataColumn Type_FileColumn { get { return Columns["Type_File"]; } }
            public DataColumn FrontColumn { get { return Columns["Front"]; } }
            public DataColumn Drive_FrontColumn { get { return Columns["Drive_Front"]; } }
            public DataColumn BackColumn { get { return Columns["Back"]; } }
            public DataColumn Drive_BackColumn { get { return Columns["Drive_Back"]; } }
            public DataColumn Cover_IdColumn { get { return Columns["Cover_Id"]; } }
            public DataColumn ThumbsColumn { get { return Columns["Thumbs"]; } }
            public DataColumn Web_linksColumn { get { return Columns["Web_links"]; } }
            public DataColumn Date_AddColumn { get { return Columns["Date_Add"]; } }
            public DataColumn Date_Last_AccessColumn { get { return Columns["Date_Last_Access"]; } }
            public DataColumn View_countColumn { get { return Columns["View_count"]; } }
            public DataColumn RatingColumn { get { return Columns["Rating"]; } }
            public DataColumn Prefix_IdColumn { get { return Columns["Prefix_Id"]; } }
            public DataColumn Type_IdColumn { get { return Columns["Type_Id"]; } }
            public DataColumn SourcesColumn { get { return Columns["Sources"]; } }
            /// <summary>
            /// The new row is detached: it is not in Rows and is not checked against the key until
            /// AddBooksRow. Default values such as Sources = false are already filled in here.
            /// </summary>
            public BooksRow NewBooksRow() { return (BooksRow)NewRow(); }
            /// <summary>
            /// Checks the constraints at this point: a missing or repeated Book_Id throws and the
            /// row is not added.
            /// </summary>
            public void AddBooksRow(BooksRow row) { Rows.Add(row); }
            /// <summary>
            /// Searches the primary key and returns null when no row has that id; FindByBook_Id(-1)
            /// finds the first new book not yet given its real id.
            /// </summary>
            public BooksRow FindByBook_Id(int Book_Id) { return (BooksRow)Rows.Find(Book_Id); }
            /// <summary>
            /// Walks Rows live, so adding or removing rows while enumerating throws; rows marked
            /// deleted are also yielded.
            /// </summary>
            public IEnumerator<BooksRow> GetEnumerator() { foreach (BooksRow row in Rows) yield return row; }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
            /// <summary>
            /// Called when the table is cloned or copied; without it the clone would be a plain
            /// DataTable and the typed casts on the set would fail.
            /// </summary>
            protected override DataTable CreateInstance() { return new BooksDataTable(); }
            /// <summary>
            /// Tells the table the class of its rows, so row arrays it builds are of BooksRow.
            /// </summary>
            protected override Type GetRowType() { return typeof(BooksRow); }
            /// <summary>
            /// Every row the table creates is a BooksRow, which is what lets the indexer and the
            /// enumerator cast without checks.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new BooksRow(builder); }
        }

        /// <summary>Row of Books.</summary>
        public class BooksRow : DataRow
        {
            /// <summary>
            /// Internal: rows are only made by the table, through NewBooksRow or NewRow.
            /// </summary>
            internal BooksRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// The key refuses DBNull, so on an added row this getter does not throw; a counted new
            /// row holds a negative id here.
            /// </summary>
            public int Book_Id { get { return Get<int>(this, "Book_Id"); } set { this["Book_Id"] = value; } }
            /// <summary>
            /// Throws on a book with no title; check IsTitleNull first.
            /// </summary>
            public string Title { get { return Get<string>(this, "Title"); } set { this["Title"] = value; } }
            public string Subtitle { get { return Get<string>(this, "Subtitle"); } set { this["Subtitle"] = value; } }
            public int Pub_Id { get { return Get<int>(this, "Pub_Id"); } set { this["Pub_Id"] = value; } }
            public int Gen_Id { get { return Get<int>(this, "Gen_Id"); } set { this["Gen_Id"] = value; } }
            public DateTime Date { get { return Get<DateTime>(this, "Date"); } set { this["Date"] = value; } }
            public int Pages { get { return Get<int>(this, "Pages"); } set { this["Pages"] = value; } }
            public int Ser_Id { get { return Get<int>(this, "Ser_Id"); } set { this["Ser_Id"] = value; } }
            public string Language { get { return Get<string>(this, "Language"); } set { this["Language"] = value; } }
            public string Edition { get { return Get<string>(this, "Edition"); } set { this["Edition"] = value; } }
            public string ISBN_10 { get { return Get<string>(this, "ISBN_10"); } set { this["ISBN_10"] = value; } }
            public string ISBN_13 { get { return Get<string>(this, "ISBN_13"); } set { this["ISBN_13"] = value; } }
            public string Paperback { get { return Get<string>(this, "Paperback"); } set { this["Paperback"] = value; } }
            public string Weight { get { return Get<string>(this, "Weight"); } set { this["Weight"] = value; } }
            public string Price { get { return Get<string>(this, "Price"); } set { this["Price"] = value; } }
            public string Dimension { get { return Get<string>(this, "Dimension"); } set { this["Dimension"] = value; } }
            public string Description { get { return Get<string>(this, "Description"); } set { this["Description"] = value; } }
            public string Toc { get { return Get<string>(this, "Toc"); } set { this["Toc"] = value; } }
            public string Location { get { return Get<string>(this, "Location"); } set { this["Location"] = value; } }
            public int Size_Nature { get { return Get<int>(this, "Size_Nature"); } set { this["Size_Nature"] = value; } }
            public int Drive_Id { get { return Get<int>(this, "Drive_Id"); } set { this["Drive_Id"] = value; } }
            public int File_Id { get { return Get<int>(this, "File_Id"); } set { this["File_Id"] = value; } }
            public int Type_File { get { return Get<int>(this, "Type_File"); } set { this["Type_File"] = value; } }
            public string Front { get { return Get<string>(this, "Front"); } set { this["Front"] = value; } }
            public int Drive_Front { get { return Get<int>(this, "Drive_Front"); } set { this["Drive_Front"] = value; } }
            public string Back { get { return Get<string>(this, "Back"); } set { this["Back"] = value; } }
            public int Drive_Back { get { return Get<int>(this, "Drive_Back"); } set { this["Drive_Back"] = value; } }
            public int Cover_Id { get { return Get<int>(this, "Cover_Id"); } set { this["Cover_Id"] = value; } }
            /// <summary>
            /// Throws when no thumbnail bytes are stored; test IsThumbsNull before reading.
            /// </summary>
            public byte[] Thumbs { get { return Get<byte[]>(this, "Thumbs"); } set { this["Thumbs"] = value; } }
            public string Web_links { get { return Get<string>(this, "Web_links"); } set { this["Web_links"] = value; } }
            public DateTime Date_Add { get { return Get<DateTime>(this, "Date_Add"); } set { this["Date_Add"] = value; } }
            public DateTime Date_Last_Access { get { return Get<DateTime>(this, "Date_Last_Access"); } set { this["Date_Last_Access"] = value; } }
            public int View_count { get { return Get<int>(this, "View_count"); } set { this["View_count"] = value; } }
            public int Rating { get { return Get<int>(this, "Rating"); } set { this["Rating"] = value; } }
            public int Prefix_Id { get { return Get<int>(this, "Prefix_Id"); } set { this["Prefix_Id"] = value; } }
            public int Type_Id { get { return Get<int>(this, "Type_Id"); } set { this["Type_Id"] = value; } }
            /// <summary>
            /// Thanks to the default value this reads false on new rows, but it still throws if
            /// DBNull is written to it explicitly.
            /// </summary>
            public bool Sources { get { return Get<bool>(this, "Sources"); } set { this["Sources"] = value; } }
            /// <summary>
            /// Checks the current value by column name; each IsXxxNull below pairs with the getter
            /// of the same column.
            /// </summary>
            public bool IsTitleNull() { return IsNull("Title"); }
            public bool IsSubtitleNull() { return IsNull("Subtitle"); }
            public bool IsPub_IdNull() { return IsNull("Pub_Id"); }
            public bool IsGen_IdNull() { return IsNull("Gen_Id"); }
            public bool IsDateNull() { return IsNull("Date"); }
            public bool IsPagesNull() { return IsNull("Pages"); }
            public bool IsSer_IdNull() { return IsNull("Ser_Id"); }
            public bool IsLanguageNull() { return IsNull("Language"); }
            public bool IsEditionNull() { return IsNull("Edition"); }
            public bool IsISBN_10Null() { return IsNull("ISBN_10"); }
            public bool IsISBN_13Null() { return IsNull("ISBN_13"); }
            public bool IsPaperbackNull() { return IsNull("Paperback"); }
            public bool IsWeightNull() { return IsNull("Weight"); }
            public bool IsPriceNull() { return IsNull("Price"); }
            public bool IsDimensionNull() { return IsNull("Dimension"); }
            public bool IsDescriptionNull() { return IsNull("Description"); }
            public bool IsTocNull() { return IsNull("Toc"); }
            public bool IsLocationNull() { return IsNull("Location"); }
            public bool IsSize_NatureNull() { return IsNull("Size_Nature"); }
            public bool IsDrive_IdNull() { return IsNull("Drive_Id"); }
            public bool IsFile_IdNull() { return IsNull("File_Id"); }
            public bool IsType_FileNull() { return IsNull("Type_File"); }
            public bool IsFrontNull() { return IsNull("Front"); }
            public bool IsDrive_FrontNull() { return IsNull("Drive_Front"); }
            public bool IsBackNull() { return IsNull("Back"); }
            public bool IsDrive_BackNull() { return IsNull("Drive_Back"); }
            public bool IsCover_IdNull() { return IsNull("Cover_Id"); }
            public bool IsThumbsNull() { return IsNull("Thumbs"); }
            public bool IsWeb_linksNull() { return IsNull("Web_links"); }
            public bool IsDate_AddNull() { return IsNull("Date_Add"); }
            public bool IsDate_Last_AccessNull() { return IsNull("Date_Last_Access"); }
            public bool IsView_countNull() { return IsNull("View_count"); }
            public bool IsRatingNull() { return IsNull("Rating"); }
            public bool IsPrefix_IdNull() { return IsNull("Prefix_Id"); }
            public bool IsType_IdNull() { return IsNull("Type_Id"); }
            /// <summary>
            /// Can be true only if DBNull is set explicitly, since new rows get false.
            /// </summary>
            public bool IsSourcesNull() { return IsNull("Sources"); }
        }

        /// <summary>Table Genre.</summary>
        public class GenreDataTable : DataTable, IEnumerable<GenreRow>
        {
            public GenreDataTable() : base("Genre")
            {
                // Genres are counted like books: -1, -2 … until the real id arrives.
                Id(this, "Gen_Id");
                // A second genre with the same name is refused on add or on edit; tables in a set
                // compare text without case by default, so "Poetry" and "poetry" clash too.
                Add(this, "Name", typeof(string), 255).Unique = true;
                // Holds another genre's id in the same table; no relation or check ties it to
                // Gen_Id here.
                Add(this, "Parent_Id", typeof(int), -1);
                Add(this, "Image", typeof(byte[]), -1);
                Add(this, "About", typeof(string), -1);
                Add(this, "Genre_Links", typeof(string), -1);
                // Makes Gen_Id the lookup key for FindByGen_Id.
                PrimaryKey = new DataColumn[] { Columns["Gen_Id"] };
            }

            public int Count { get { return Rows.Count; } }
            public GenreRow this[int index] { get { return (GenreRow)Rows[index]; } }
            public DataColumn Gen_IdColumn { get { return Columns["Gen_Id"]; } }
            public DataColumn NameColumn { get { return Columns["Name"]; } }
            public DataColumn Parent_IdColumn { get { return Columns["Parent_Id"]; } }
            public DataColumn ImageColumn { get { return Columns["Image"]; } }
            public DataColumn AboutColumn { get { return Columns["About"]; } }
            public DataColumn Genre_LinksColumn { get { return Columns["Genre_Links"]; } }
            public GenreRow NewGenreRow() { return (GenreRow)NewRow(); }
            public void AddGenreRow(GenreRow row) { Rows.Add(row); }
            /// <summary>
            /// Returns null when no genre has that id.
            /// </summary>
            public GenreRow FindByGen_Id(int Gen_Id) { return (GenreRow)Rows.Find(Gen_Id); }
            public IEnumerator<GenreRow> GetEnumerator() { foreach (GenreRow row in Rows) yield return row; }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
            protected override DataTable CreateInstance() { return new GenreDataTable(); }
            protected override Type GetRowType() { return typeof(GenreRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new GenreRow(builder); }
        }

        /// <summary>Row of Genre.</summary>
        public class GenreRow : DataRow
        {
            internal GenreRow(DataRowBuilder builder) : base(builder) { }
            public int Gen_Id { get { return Get<int>(this, "Gen_Id"); } set { this["Gen_Id"] = value; } }
            public string Name { get { return Get<string>(this, "Name"); } set { this["Name"] = value; } }
            /// <summary>
            /// Throws for a genre with no parent; IsParent_IdNull tells the two apart.
            /// </summary>
            public int Parent_Id { get { return Get<int>(this, "Parent_Id"); } set { this["Parent_Id"] = value; } }
            public byte[] Image { get { return Get<byte[]>(this, "Image"); } set { this["Image"] = value; } }
            public string About { get { return Get<string>(this, "About"); } set { this["About"] = value; } }
            public string Genre_Links { get { return Get<string>(this, "Genre_Links"); } set { this["Genre_Links"] = value; } }
            public bool IsNameNull() { return IsNull("Name"); }
            public bool IsParent_IdNull() { return IsNull("Parent_Id"); }
            public bool IsImageNull() { return IsNull("Image"); }
            public bool IsAboutNull() { return IsNull("About"); }
            public bool IsGenre_LinksNull() { return IsNull("Genre_Links"); }
        }

        /// <summary>Table Publishers.</summary>
        public class PublishersDataTable : DataTable, IEnumerable<PublishersRow>
        {
            public PublishersDataTable() : base("Publishers")
            {
                Id(this, "Pub_Id");
                // Publisher names are unique under the same case rule as genre names.
                Add(this, "Name", typeof(string), 255).Unique = true;
                Add(this, "Image", typeof(byte[]), -1);
                PrimaryKey = new DataColumn[] { Columns["Pub_Id"] };
            }

            public int Count { get { return Rows.Count; } }
            public PublishersRow this[int index] { get { return (PublishersRow)Rows[index]; } }
            public DataColumn Pub_IdColumn { get { return Columns["Pub_Id"]; } }
            public DataColumn NameColumn { get { return Columns["Name"]; } }
            public DataColumn ImageColumn { get { return Columns["Image"]; } }
            public PublishersRow NewPublishersRow() { return (PublishersRow)NewRow(); }
            public void AddPublishersRow(PublishersRow row) { Rows.Add(row); }
            /// <summary>
            /// Returns null when no publisher has that id.
            /// </summary>
            public PublishersRow FindByPub_Id(int Pub_Id) { return (PublishersRow)Rows.Find(Pub_Id); }
            public IEnumerator<PublishersRow> GetEnumerator() { foreach (PublishersRow row in Rows) yield return row; }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
            protected override DataTable CreateInstance() { return new PublishersDataTable(); }
            protected override Type GetRowType() { return typeof(PublishersRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PublishersRow(builder); }
        }

        /// <summary>Row of Publishers.</summary>
        public class PublishersRow : DataRow
        {
            internal PublishersRow(DataRowBuilder builder) : base(builder) { }
            public int Pub_Id { get { return Get<int>(this, "Pub_Id"); } set { this["Pub_Id"] = value; } }
            public string Name { get { return Get<string>(this, "Name"); } set { this["Name"] = value; } }
            /// <summary>
            /// Throws when no image bytes are stored.
            /// </summary>
            public byte[] Image { get { return Get<byte[]>(this, "Image"); } set { this["Image"] = value; } }
            public bool IsNameNull() { return IsNull("Name"); }
            public bool IsImageNull() { return IsNull("Image"); }
        }

        /// <summary>Table Series.</summary>
        public class SeriesDataTable : DataTable, IEnumerable<SeriesRow>
        {
            public SeriesDataTable() : base("Series")
            {
                Id(this, "Ser_Id");
                // Series names are unique under the same case rule.
                Add(this, "Name", typeof(string), 255).Unique = true;
                PrimaryKey = new DataColumn[] { Columns["Ser_Id"] };
            }

            public int Count { get { return Rows.Count; } }
            public SeriesRow this[int index] { get { return (SeriesRow)Rows[index]; } }
            public DataColumn Ser_IdColumn { get { return Columns["Ser_Id"]; } }
            public DataColumn NameColumn { get { return Columns["Name"]; } }
            public SeriesRow NewSeriesRow() { return (SeriesRow)NewRow(); }
            public void AddSeriesRow(SeriesRow row) { Rows.Add(row); }
            /// <summary>
            /// Returns null when no series has that id.
            /// </summary>
            public SeriesRow FindBySer_Id(int Ser_Id) { return (SeriesRow)Rows.Find(Ser_Id); }
            public IEnumerator<SeriesRow> GetEnumerator() { foreach (SeriesRow row in Rows) yield return row; }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
            protected override DataTable CreateInstance() { return new SeriesDataTable(); }
            protected override Type GetRowType() { return typeof(SeriesRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SeriesRow(builder); }
        }

        /// <summary>Row of Series.</summary>
        public class SeriesRow : DataRow
        {
            internal SeriesRow(DataRowBuilder builder) : base(builder) { }
            public int Ser_Id { get { return Get<int>(this, "Ser_Id"); } set { this["Ser_Id"] = value; } }
            public string Name { get { return Get<string>(this, "Name"); } set { this["Name"] = value; } }
            public bool IsNameNull() { return IsNull("Name"); }
        }

        /// <summary>Table Authors.</summary>
        public class AuthorsDataTable : DataTable, IEnumerable<AuthorsRow>
        {
            public AuthorsDataTable() : base("Authors")
            {
                Id(this, "Author_Id");
                // Author names are unique under the same case rule, so one name maps to one
                // Author_Id.
                Add(this, "Name", typeof(string), 255).Unique = true;
                PrimaryKey = new DataColumn[] { Columns["Author_Id"] };
            }

            public int Count { get { return Rows.Count; } }
            public AuthorsRow this[int index] { get { return (AuthorsRow)Rows[index]; } }
            public DataColumn Author_IdColumn { get { return Columns["Author_Id"]; } }
            public DataColumn NameColumn { get { return Columns["Name"]; } }
            public AuthorsRow NewAuthorsRow() { return (AuthorsRow)NewRow(); }
            public void AddAuthorsRow(AuthorsRow row) { Rows.Add(row); }
            /// <summary>
            /// Returns null when no author has that id.
            /// </summary>
            public AuthorsRow FindByAuthor_Id(int Author_Id) { return (AuthorsRow)Rows.Find(Author_Id); }
            public IEnumerator<AuthorsRow> GetEnumerator() { foreach (AuthorsRow row in Rows) yield return row; }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
            protected override DataTable CreateInstance() { return new AuthorsDataTable(); }
            protected override Type GetRowType() { return typeof(AuthorsRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new AuthorsRow(builder); }
        }

        /// <summary>Row of Authors.</summary>
        public class AuthorsRow : DataRow
        {
            internal AuthorsRow(DataRowBuilder builder) : base(builder) { }
            public int Author_Id { get { return Get<int>(this, "Author_Id"); } set { this["Author_Id"] = value; } }
            public string Name { get { return Get<string>(this, "Name"); } set { this["Name"] = value; } }
            public bool IsNameNull() { return IsNull("Name"); }
        }

        /// <summary>Table Book_Author.</summary>
        public class Book_AuthorDataTable : DataTable, IEnumerable<Book_AuthorRow>
        {
            public Book_AuthorDataTable() : base("Book_Author")
            {
                // Neither key column is counted: both values must be given before the row is
                // added.
                Key(this, "Book_Id");
                Key(this, "Author_Id");
                // Composite key: one book can list many authors and one author many books, but the
                // same pair can appear only once, so adding book 7 with author 3 twice throws.
                PrimaryKey = new DataColumn[] { Columns["Book_Id"], Columns["Author_Id"] };
            }

            public int Count { get { return Rows.Count; } }
            public Book_AuthorRow this[int index] { get { return (Book_AuthorRow)Rows[index]; } }
            public DataColumn Book_IdColumn { get { return Columns["Book_Id"]; } }
            public DataColumn Author_IdColumn { get { return Columns["Author_Id"]; } }
            public Book_AuthorRow NewBook_AuthorRow() { return (Book_AuthorRow)NewRow(); }
            public void AddBook_AuthorRow(Book_AuthorRow row) { Rows.Add(row); }
            /// <summary>
            /// Key values are passed in the order the key was declared, Book_Id then Author_Id;
            /// swapping them searches for another pair.
            /// </summary>
            public Book_AuthorRow FindByBook_IdAuthor_Id(int Book_Id, int Author_Id) { return (Book_AuthorRow)Rows.Find(new object[] { Book_Id, Author_Id }); }
            public IEnumerator<Book_AuthorRow> GetEnumerator() { foreach (Book_AuthorRow row in Rows) yield return row; }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
            protected override DataTable CreateInstance() { return new Book_AuthorDataTable(); }
            protected override Type GetRowType() { return typeof(Book_AuthorRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new Book_AuthorRow(builder); }
        }

        /// <summary>Row of Book_Author.</summary>
        public class Book_AuthorRow : DataRow
        {
            internal Book_AuthorRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Both getters never throw on an added row, as both key columns refuse DBNull.
            /// </summary>
            public int Book_Id { get { return Get<int>(this, "Book_Id"); } set { this["Book_Id"] = value; } }
            public int Author_Id { get { return Get<int>(this, "Author_Id"); } set { this["Author_Id"] = value; } }
        }

        /// <summary>Table Drives.</summary>
        public class DrivesDataTable : DataTable, IEnumerable<DrivesRow>
        {
            public DrivesDataTable() : base("Drives")
            {
                // Drives are counted like books.
                Id(this, "Drive_Id");
                // Name, Serial and Type are not unique, so two drives may share a name.
                Add(this, "Name", typeof(string), 255);
                Add(this, "Serial", typeof(string), 255);
                Add(this, "Type", typeof(string), 255);
                PrimaryKey = new DataColumn[] { Columns["Drive_Id"] };
            }

            public int Count { get { return Rows.Count; } }
            public DrivesRow this[int index] { get { return (DrivesRow)Rows[index]; } }
            public DataColumn Drive_IdColumn { get { return Columns["Drive_Id"]; } }
            public DataColumn NameColumn { get { return Columns["Name"]; } }
            public DataColumn SerialColumn { get { return Columns["Serial"]; } }
            public DataColumn TypeColumn { get { return Columns["Type"]; } }
            public DrivesRow NewDrivesRow() { return (DrivesRow)NewRow(); }
            public void AddDrivesRow(DrivesRow row) { Rows.Add(row); }
            /// <summary>
            /// Returns null when no drive has that id.
            /// </summary>
            public DrivesRow FindByDrive_Id(int Drive_Id) { return (DrivesRow)Rows.Find(Drive_Id); }
            public IEnumerator<DrivesRow> GetEnumerator() { foreach (DrivesRow row in Rows) yield return row; }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
            protected override DataTable CreateInstance() { return new DrivesDataTable(); }
            protected override Type GetRowType() { return typeof(DrivesRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DrivesRow(builder); }
        }

        /// <summary>Row of Drives.</summary>
        public class DrivesRow : DataRow
        {
            internal DrivesRow(DataRowBuilder builder) : base(builder) { }
            public int Drive_Id { get { return Get<int>(this, "Drive_Id"); } set { this["Drive_Id"] = value; } }
            public string Name { get { return Get<string>(this, "Name"); } set { this["Name"] = value; } }
            public string Serial { get { return Get<string>(this, "Serial"); } set { this["Serial"] = value; } }
            public string Type { get { return Get<string>(this, "Type"); } set { this["Type"] = value; } }
            public bool IsNameNull() { return IsNull("Name"); }
            public bool IsSerialNull() { return IsNull("Serial"); }
            public bool IsTypeNull() { return IsNull("Type"); }
        }

        /// <summary>Table DriveHistory.</summary>
        public class DriveHistoryDataTable : DataTable, IEnumerable<DriveHistoryRow>
        {
            public DriveHistoryDataTable() : base("DriveHistory")
            {
                // The value is given by the caller, not counted.
                Key(this, "Drive_Id");
                PrimaryKey = new DataColumn[] { Columns["Drive_Id"] };
            }

            public int Count { get { return Rows.Count; } }
            public DriveHistoryRow this[int index] { get { return (DriveHistoryRow)Rows[index]; } }
            public DataColumn Drive_IdColumn { get { return Columns["Drive_Id"]; } }
            public DriveHistoryRow NewDriveHistoryRow() { return (DriveHistoryRow)NewRow(); }
            public void AddDriveHistoryRow(DriveHistoryRow row) { Rows.Add(row); }
            /// <summary>
            /// Returns null when that drive id is not listed.
            /// </summary>
            public DriveHistoryRow FindByDrive_Id(int Drive_Id) { return (DriveHistoryRow)Rows.Find(Drive_Id); }
            public IEnumerator<DriveHistoryRow> GetEnumerator() { foreach (DriveHistoryRow row in Rows) yield return row; }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
            protected override DataTable CreateInstance() { return new DriveHistoryDataTable(); }
            protected override Type GetRowType() { return typeof(DriveHistoryRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DriveHistoryRow(builder); }
        }

        /// <summary>Row of DriveHistory.</summary>
        public class DriveHistoryRow : DataRow
        {
            internal DriveHistoryRow(DataRowBuilder builder) : base(builder) { }
            public int Drive_Id { get { return Get<int>(this, "Drive_Id"); } set { this["Drive_Id"] = value; } }
        }

        /// <summary>Table Files.</summary>
        public class FilesDataTable : DataTable, IEnumerable<FilesRow>
        {
            public FilesDataTable() : base("Files")
            {
                // Files are counted like books.
                Id(this, "File_Id");
                // Unlimited text, not unique: two file rows may hold the same path.
                Add(this, "FilePath", typeof(string), -1);
                PrimaryKey = new DataColumn[] { Columns["File_Id"] };
            }

            public int Count { get { return Rows.Count; } }
            public FilesRow this[int index] { get { return (FilesRow)Rows[index]; } }
            public DataColumn File_IdColumn { get { return Columns["File_Id"]; } }
            public DataColumn FilePathColumn { get { return Columns["FilePath"]; } }
            public FilesRow NewFilesRow() { return (FilesRow)NewRow(); }
            public void AddFilesRow(FilesRow row) { Rows.Add(row); }
            /// <summary>
            /// Returns null when no file has that id.
            /// </summary>
            public FilesRow FindByFile_Id(int File_Id) { return (FilesRow)Rows.Find(File_Id); }
            public IEnumerator<FilesRow> GetEnumerator() { foreach (FilesRow row in Rows) yield return row; }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
            protected override DataTable CreateInstance() { return new FilesDataTable(); }
            protected override Type GetRowType() { return typeof(FilesRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FilesRow(builder); }
        }

        /// <summary>Row of Files.</summary>
        public class FilesRow : DataRow
        {
            internal FilesRow(DataRowBuilder builder) : base(builder) { }
            public int File_Id { get { return Get<int>(this, "File_Id"); } set { this["File_Id"] = value; } }
            public string FilePath { get { return Get<string>(this, "FilePath"); } set { this["FilePath"] = value; } }
            public bool IsFilePathNull() { return IsNull("FilePath"); }
        }

        /// <summary>Table LocationHistory.</summary>
        public class LocationHistoryDataTable : DataTable, IEnumerable<LocationHistoryRow>
        {
            public LocationHistoryDataTable() : base("LocationHistory")
            {
                // Added through Add, not Key, but making it the primary key below also makes it
                // unique and non-null.
                Add(this, "Location", typeof(string), 255);
                // The location text itself is the key, so each location is held once.
                PrimaryKey = new DataColumn[] { Columns["Location"] };
            }

            public int Count { get { return Rows.Count; } }
            public LocationHistoryRow this[int index] { get { return (LocationHistoryRow)Rows[index]; } }
            public DataColumn LocationColumn { get { return Columns["Location"]; } }
            public LocationHistoryRow NewLocationHistoryRow() { return (LocationHistoryRow)NewRow(); }
            public void AddLocationHistoryRow(LocationHistoryRow row) { Rows.Add(row); }
            /// <summary>
            /// Matches under the table's case rule, so with the default no-case compare "Shelf A"
            /// and "shelf a" find the same row.
            /// </summary>
            public LocationHistoryRow FindByLocation(string Location) { return (LocationHistoryRow)Rows.Find(Location); }
            public IEnumerator<LocationHistoryRow> GetEnumerator() { foreach (LocationHistoryRow row in Rows) yield return row; }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
            protected override DataTable CreateInstance() { return new LocationHistoryDataTable(); }
            protected override Type GetRowType() { return typeof(LocationHistoryRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new LocationHistoryRow(builder); }
        }

        /// <summary>Row of LocationHistory.</summary>
        public class LocationHistoryRow : DataRow
        {
            internal LocationHistoryRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Never throws on an added row, since the key refuses DBNull.
            /// </summary>
            public string Location { get { return Get<string>(this, "Location"); } set { this["Location"] = value; } }
        }

        /// <summary>Table ISBNPrefix.</summary>
        public class ISBNPrefixDataTable : DataTable, IEnumerable<ISBNPrefixRow>
        {
            public ISBNPrefixDataTable() : base("ISBNPrefix")
            {
                // Prefixes are counted like books.
                Id(this, "Prefix_Id");
                // Neither Prefix nor Language is unique, so the same prefix may appear on several
                // rows.
                Add(this, "Prefix", typeof(string), 255);
                Add(this, "Language", typeof(string), 255);
                PrimaryKey = new DataColumn[] { Columns["Prefix_Id"] };
            }

            public int Count { get { return Rows.Count; } }
            public ISBNPrefixRow this[int index] { get { return (ISBNPrefixRow)Rows[index]; } }
            public DataColumn Prefix_IdColumn { get { return Columns["Prefix_Id"]; } }
            public DataColumn PrefixColumn { get { return Columns["Prefix"]; } }
            public DataColumn LanguageColumn { get { return Columns["Language"]; } }
            public ISBNPrefixRow NewISBNPrefixRow() { return (ISBNPrefixRow)NewRow(); }
            public void AddISBNPrefixRow(ISBNPrefixRow row) { Rows.Add(row); }
            /// <summary>
            /// Searches by the counted id, not by the prefix text; returns null when no row has
            /// that id.
            /// </summary>
            public ISBNPrefixRow FindByPrefix_Id(int Prefix_Id) { return (ISBNPrefixRow)Rows.Find(Prefix_Id); }
            public IEnumerator<ISBNPrefixRow> GetEnumerator() { foreach (ISBNPrefixRow row in Rows) yield return row; }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
            protected override DataTable CreateInstance() { return new ISBNPrefixDataTable(); }
            protected override Type GetRowType() { return typeof(ISBNPrefixRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ISBNPrefixRow(builder); }
        }

        /// <summary>Row of ISBNPrefix.</summary>
        public class ISBNPrefixRow : DataRow
        {
            internal ISBNPrefixRow(DataRowBuilder builder) : base(builder) { }
            public int Prefix_Id { get { return Get<int>(this, "Prefix_Id"); } set { this["Prefix_Id"] = value; } }
            /// <summary>
            /// Throws when the prefix is not set; IsPrefixNull tests for that.
            /// </summary>
            public string Prefix { get { return Get<string>(this, "Prefix"); } set { this["Prefix"] = value; } }
            public string Language { get { return Get<string>(this, "Language"); } set { this["Language"] = value; } }
            /// <summary>
            /// Pairs with the Prefix getter above.
            /// </summary>
            public bool IsPrefixNull() { return IsNull("Prefix"); }
            public bool IsLanguageNull() { return IsNull("Language"); }
        }
    }
}
