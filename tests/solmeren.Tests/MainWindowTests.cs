/*
 * Drives the main window against a catalogue built afresh in a temporary folder, calling
 * MainForm's private handlers and reading its private fields by reflection. The constructor
 * installs a Windows Forms synchronization context, clears the shared icon cache and snapshots the
 * settings in saved; Dispose puts those settings back, saves them, swaps in a new Program.ds and
 * deletes the folder. Most tests call Open, which writes two genres, two publishers and three
 * books with cover images through the program's own classes, then shows the window and loads the
 * file. Application.DoEvents after each action lets queued messages and the background load finish
 * before a test asserts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using solmeren;
using solmeren.Properties;
using Xunit;

// The main window on a catalogue made here: loading, the tree, the two views, navigation and the
// properties side, each driven through MainForm's own handlers.
public class MainWindowTests : IDisposable
{
    // a comma, brackets and '+' in the folder of the catalogue and its books, as in a dated backup
    readonly string dir = Path.Combine(Path.GetTempPath(), "mainwindow, (shelf)+[a]" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Kept so Dispose can restore the runner's own context; the one set in the constructor would
    /// otherwise stay on this thread for later tests.
    /// </summary>
    readonly SynchronizationContext oldContext = SynchronizationContext.Current;
    /// <summary>
    /// Values of the settings named in saved, read before the constructor changes any of them.
    /// </summary>
    readonly Dictionary<string, object> settings = new Dictionary<string, object>();
    /// <summary>
    /// Settings these tests set or whose saved value they check; Dispose calls
    /// Settings.Default.Save, so a name missing here would carry one test's value into later runs.
    /// </summary>
    readonly string[] saved = { "bAutoload", "sDatabasepath", "txtSort", "tbNumberColumns", "tbThumbCurrentValue", "strDefaultView" };
    string file;
    /// <summary>
    /// Book_Id values that ModifyBook gave the three books, compared with the ids in grid cell tags
    /// and navigation tags.
    /// </summary>
    int souls, nose, physics;
    /// <summary>
    /// Stays null until Open or a test creates the window, which is why Dispose checks it.
    /// </summary>
    MainForm form;

    public MainWindowTests()
    {
        // LoadDataBase's background worker reports back through the window's message loop.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        Directory.CreateDirectory(dir);
        // icon indexes cached for the image list of an earlier window
        ExplorerTree.hash.Clear();
        // Read before the assignments below, so Dispose restores the values from before the test
        // rather than the ones set here.
        foreach (string name in saved)
            settings[name] = Settings.Default[name];
        // With autoload off, a new MainForm opens nothing until a test loads the file; only the
        // autoload test turns it back on.
        Settings.Default.bAutoload = false;
        // Ascending by id puts the books in the order they were written, so the grid order is the
        // first, second and third book.
        Settings.Default.txtSort = "Book_Id ASC";
        Settings.Default.strDefaultView = "Thumbnail View";
    }

    public void Dispose()
    {
        // A test that fails before creating the window leaves form null.
        if (form != null)
            form.Dispose();
        foreach (string name in saved)
            Settings.Default[name] = settings[name];
        // Saved after the restore so the stored settings hold the values from before the test.
        Settings.Default.Save();
        // a new set, so the closed window's table handlers go with the old one
        Program.ds = new DataSet1();
        SynchronizationContext.SetSynchronizationContext(oldContext);
        // An IOException while deleting leaves the folder in the temp directory instead of failing
        // the test.
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }

    // Three books by two authors, two genres and publishers, the first with both covers and all
    // with their files, written with the program's own classes.
    void MakeCatalogue()
    {
        file = Path.Combine(dir, "books.mdb");
        // Create writes an empty catalogue; Program.strFile is set next because AccessAllTables is
        // given no path.
        CreateNewBase.Create(file);
        Program.strFile = file;
        ToolStripStatusLabel label = new ToolStripStatusLabel();
        // The status label is a throwaway that only satisfies the ref parameter.
        BaseAccess.AccessAllTables(ACCESS.READ, ref label);
        // Each genre is written on its own by Genre, so its Gen_Id exists before Book refers to
        // it.
        int prose = Genre("Prose"), science = Genre("Science");
        foreach (string name in new[] { "Penguin", "Nauka" })
        {
            DataSet1.PublishersRow pub = Program.ds.Publishers.NewPublishersRow();
            pub.Name = name;
            Program.ds.Publishers.AddPublishersRow(pub);
        }
        // The publishers are written before any book, since Book names its publisher by text.
        new PublishersTableAdapter(file).Update(Program.ds.Publishers);
        // Color.Empty means no back cover, so only the first book has two covers; the properties
        // test relies on that difference.
        souls = Book("Dead Souls", prose, "Penguin", 1842, "Gogol", Color.Red, Color.Blue);
        nose = Book("The Nose", prose, "Penguin", 1836, "Gogol", Color.Green, Color.Empty);
        physics = Book("Physics", science, "Nauka", 1960, "Landau", Color.Yellow, Color.Empty);
    }

    int Genre(string name)
    {
        DataSet1.GenreRow genre = Program.ds.Genre.NewGenreRow();
        genre.Name = name;
        // top level, as in a file that the window's load puts under the "Genres" root
        genre.Parent_Id = 0;
        Program.ds.Genre.AddGenreRow(genre);
        // Gen_Id is read after AccessGenreRow has written the row, so Genre returns the id the row
        // holds once saved.
        BaseAccess.AccessGenreRow(genre);
        return genre.Gen_Id;
    }

    int Book(string title, int genre, string publisher, int year, string author, Color front, Color back)
    {
        GetParametersBook gpb = new GetParametersBook(0);
        gpb.Title = title;
        gpb.Gen_Id = genre;
        gpb.Publishers = publisher;
        // Only the year is checked, by the Years branch: 1842 puts the first book alone under its
        // year.
        gpb.Date = new DateTime(year, 3, 1);
        gpb.al.Add(author);
        // All three book files sit directly in dir, so the folder node above each book's node
        // shows all three.
        gpb.Location = Path.Combine(dir, title + ".pdf");
        // The title is written only so the file exists at Location.
        File.WriteAllText(gpb.Location, title);
        gpb.Front_cover = Picture(title + "-front.png", front);
        if (back != Color.Empty)
            gpb.Back_cover = Picture(title + "-back.png", back);
        // Book_Id is read after ModifyBook has saved the book.
        gpb.ModifyBook();
        return gpb.Book_Id;
    }

    string Picture(string name, Color color)
    {
        string path = Path.Combine(dir, name);
        // A 12 by 16 image in one solid colour, enough for a cover path the window can show.
        using (Bitmap bmp = new Bitmap(12, 16))
        {
            using (Graphics g = Graphics.FromImage(bmp))
                g.Clear(color);
            bmp.Save(path, ImageFormat.Png);
        }
        return path;
    }

    // The window as Program.Main shows it, with the catalogue opened as File > Open opens it.
    void Open()
    {
        MakeCatalogue();
        form = new MainForm();
        form.Show();
        // The DoEvents that follows lets the load's background worker report back before a test
        // reads the tree or grid.
        Call("LoadDataBase", file);
        Application.DoEvents();
    }

    object Call(string method, params object[] args)
    {
        MethodInfo m = typeof(MainForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
        // A handler taking two parameters and called with no arguments gets null as sender and
        // EventArgs.Empty; for example Call("tsbtnEnd_Click") runs tsbtnEnd_Click(null,
        // EventArgs.Empty), while Call("LoadDataBase", file) passes the path as given.
        object result = m.Invoke(form, m.GetParameters().Length == 2 && args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        Application.DoEvents();
        return result;
    }

    T Field<T>(string name)
    {
        // Reads a private instance field of the window and casts it to T.
        return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    TreeNode Branch(string key)
    {
        // Nodes[0] is the root named after the catalogue file; branches under it are found by key,
        // such as "Authors", and expanded as a user would open them.
        TreeNode node = form.tvMain.Nodes[0].Nodes[key];
        node.Expand();
        return node;
    }

    void Select(TreeNode node)
    {
        // Setting SelectedNode runs the tree's selection handling, which filters the grid;
        // DoEvents lets that finish before Cells reads it.
        form.tvMain.SelectedNode = node;
        Application.DoEvents();
    }

    int[] Cells()
    {
        // In thumbnail view each book fills one cell whose Tag is its id, and padding cells have a
        // null Tag; the ids are sorted so the result ignores layout, e.g. three books in two
        // columns give four cells but three ids.
        return form.dgvBook.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>())
            .Where(c => c.Tag != null).Select(c => Convert.ToInt32(c.Tag)).OrderBy(id => id).ToArray();
    }

    string[] VisibleColumns()
    {
        // Sorted by name, so two sets of shown columns compare equal whatever their order on
        // screen.
        return form.dgvBook.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name).OrderBy(n => n).ToArray();
    }

    string[] Order()
    {
        // Ordered by DisplayIndex, which is the left-to-right order a user sees.
        return form.dgvBook.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.Name).ToArray();
    }

    void TableView()
    {
        // The window shows the table view once the thumbnail button is unchecked.
        Field<ToolStripButton>("tsbThumbView").Checked = false;
        Application.DoEvents();
    }

    [Fact]
    public void AutoloadOpensTheSavedCatalogueAtStart()
    {
        MakeCatalogue();
        Settings.Default.bAutoload = true;
        Settings.Default.sDatabasepath = file;
        form = new MainForm();
        form.Show();
        Application.DoEvents();

        // A loaded catalogue puts its path after " - " in the title and its file name on the
        // tree's root.
        Assert.EndsWith(" - " + file, form.Text);
        Assert.Equal(3, MainForm.bd.Count);
        Assert.Equal("books.mdb", form.tvMain.Nodes[0].Text);
    }

    [Fact]
    public void TreeBranchesFilterTheGridToTheirBooks()
    {
        Open();
        // Authors are grouped under nodes keyed by initial letter; the first child of this group
        // is the author of the first two books.
        TreeNode gogol = Branch("Authors").Nodes["G"];
        gogol.Expand();
        Select(gogol.Nodes[0]);
        Assert.Equal(new[] { souls, nose }, Cells());

        Select(Branch("Genre").Nodes.Cast<TreeNode>().Single(n => n.Text == "Science"));
        Assert.Equal(new[] { physics }, Cells());
        Select(Branch("Publishers").Nodes.Cast<TreeNode>().Single(n => n.Text == "Penguin"));
        Assert.Equal(new[] { souls, nose }, Cells());
        Select(Branch("Years").Nodes.Cast<TreeNode>().Single(n => n.Text == "1842"));
        Assert.Equal(new[] { souls }, Cells());

        // Location: the drive holds every book, its folders nest as stored, a folder shows the
        // books in it and a book's own node shows that book only.
        TreeNode drive = Branch("Location").Nodes[0];
        drive.Expand();
        Select(drive);
        Assert.Equal(new[] { souls, nose, physics }, Cells());
        TreeNode node = drive;
        // Follows the third book's stored path one part at a time, so the loop ends on that book's
        // own node.
        foreach (string part in Program.ds.Books.FindByBook_Id(physics).Location.Split(Path.DirectorySeparatorChar))
        {
            node = node.Nodes.Cast<TreeNode>().Single(n => n.Text == part);
            node.Expand();
        }
        // The parent of the book's node is dir, the folder holding all three book files.
        Select(node.Parent);
        Assert.Equal(new[] { souls, nose, physics }, Cells());
        Select(node);
        Assert.Equal(new[] { physics }, Cells());

        Select(form.tvMain.Nodes[0]);
        Assert.Equal(new[] { souls, nose, physics }, Cells());
    }

    [Fact]
    public void AFolderThatCannotBeListedExpandsWithNoSubfolders()
    {
        Open();
        // a folder that is gone by the time it is expanded, as an empty disc drive
        TreeNode folder = new TreeNode("gone") { Tag = new DirectoryInfo(Path.Combine(dir, "gone")) };
        folder.Nodes.Add("*");
        form.tvMain.Nodes.Add(folder);
        folder.Expand();
        Assert.Equal(0, folder.Nodes.Count);
    }

    [Fact]
    public void ChoosingAViewInThumbnailViewLeavesTheGridsLayoutResumed()
    {
        Open();
        // The window itself is passed as sender, as for a real selection in the combo box.
        Call("cmbViewBook_SelectedIndexChanged", form, EventArgs.Empty);
        // Mono's count of SuspendLayout calls not yet resumed
        Assert.Equal(0, typeof(Control).GetField("layout_suspended", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form.dgvBook));
    }

    [Fact]
    public void ThumbnailViewPutsEachBookInACellTaggedWithItsId()
    {
        Open();
        // numColl sets the thumbnail columns and tbThumb their width: three books in two columns
        // give two rows with the last cell, row 1 column 1, left untagged.
        Field<NumericUpDown>("numColl").Value = 2;
        Field<TrackBar>("tbThumb").Value = 100;
        DataGridView grid = form.dgvBook;

        Assert.Equal(2, grid.ColumnCount);
        Assert.Equal(2, grid.RowCount);
        Assert.Equal(new[] { souls, nose, physics }, Cells());
        Assert.Equal(100, grid.Columns[0].Width);
        Assert.Null(grid.Rows[1].Cells[1].Tag);

        // the largest size the track bar lets a user drag to is saved, and the next start keeps it
        TrackBar bar = Field<TrackBar>("tbThumb");
        // The new window reads the saved size; tbThumbCurrentValue is in saved, so Dispose puts
        // back the value from before the test.
        bar.Value = bar.Maximum;
        using (MainForm next = new MainForm())
            Assert.Equal(bar.Maximum, ((TrackBar)typeof(MainForm).GetField("tbThumb", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(next)).Value);
    }

    [Fact]
    public void NavigationMovesThroughTheBooksInBothViews()
    {
        Open();
        // In thumbnail view End moves the current cell to the last book, and tsLeft.Tag holds the
        // id of the book shown on the properties side.
        Call("tsbtnEnd_Click");
        Assert.Equal(physics, Convert.ToInt32(form.dgvBook.CurrentCell.Tag));
        Call("tsbtnLeft_Click");
        Assert.Equal(nose, form.tsLeft.Tag);
        Call("tsbtnFirst_Click");
        Assert.Equal(souls, form.tsLeft.Tag);

        TableView();
        Call("tsbtnEnd_Click");
        // In table view navigation moves the binding position, which counts from zero: 2 is the
        // third book.
        Assert.Equal(2, MainForm.bd.Position);
        Call("tsbtnLeft_Click");
        Assert.Equal(1, MainForm.bd.Position);
        Assert.Equal(nose, form.tsLeft.Tag);
    }

    [Fact]
    public void ASavedProfileChosenAgainShowsItsColumns()
    {
        Open();
        TableView();
        Assert.Contains("Authors", VisibleColumns());
        form.dgvBook.Columns["Genre"].Visible = false;
        form.dgvBook.Columns["Pages"].Visible = true;
        // the shown columns put in reverse order
        foreach (DataGridViewColumn c in form.dgvBook.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList())
            c.DisplayIndex = 0;
        string[] columns = Order();

        // A unique name keeps runs apart; the profile file is written to Application.StartupPath,
        // where finally deletes it.
        string name = "test-" + Guid.NewGuid().ToString("N") + ".profile";
        List<PropertyColumn> profile = form.dgvBook.Columns.Cast<DataGridViewColumn>()
            .Select(c => (PropertyColumn)Call("CreatePropertyColumn", c)).ToList();
        Program.serializationOperation.SaveSerializationObject(profile, name);
        try
        {
            // Relisting puts the new profile into the combo box; choosing it applies its columns,
            // which must come back in the reversed order.
            Call("RefreshCMBView");
            ToolStripComboBox views = Field<ToolStripComboBox>("cmbViewBook");
            views.SelectedIndex = views.FindString(name);
            Application.DoEvents();
            Assert.Equal(columns, Order());
        }
        finally
        {
            File.Delete(Path.Combine(Application.StartupPath, name));
        }
    }

    [Fact]
    public void TheDefaultViewChosenInOptionsOpensAtStartAndIsListedOnce()
    {
        string name = "test-" + Guid.NewGuid().ToString("N") + ".profile";
        // An empty column list is enough for a profile the combo box can list and select.
        Program.serializationOperation.SaveSerializationObject(new List<PropertyColumn>(), name);
        Settings.Default.strDefaultView = name;
        try
        {
            Open();
            Call("RefreshCMBView");
            ToolStripComboBox views = Field<ToolStripComboBox>("cmbViewBook");
            // Naming a profile as default view makes the window open in table view with it chosen;
            // listing again must not add it twice.
            Assert.False(Field<ToolStripButton>("tsbThumbView").Checked);
            Assert.Equal(name, ((FileInfo)views.SelectedItem).Name);
            Assert.Single(views.Items.Cast<FileInfo>(), f => f.Name == name);
        }
        finally
        {
            File.Delete(Path.Combine(Application.StartupPath, name));
        }
    }

    [Fact]
    public void TheEmptyCellAfterTheLastThumbnailIsNotCountedAsABook()
    {
        Open();
        Field<NumericUpDown>("numColl").Value = 2;
        // The current cell moves to the third book, then to the empty padding cell after it; the
        // status line must still read three of three, not a fourth book.
        form.dgvBook.CurrentCell = form.dgvBook.Rows[1].Cells[0];
        form.dgvBook.CurrentCell = form.dgvBook.Rows[1].Cells[1];
        Assert.Equal(string.Format(StringResources.Main_currenttotal, 3, 3), Field<ToolStripStatusLabel>("tsslDisplaybooks").Text);
    }

    [Fact]
    public void SortingTheTableIsSavedForTheNextStart()
    {
        Open();
        TableView();
        // Descending by title gives "The Nose", "Physics", "Dead Souls", and the window saves the
        // sort as "Title DESC".
        form.dgvBook.Sort(form.dgvBook.Columns["Title"], ListSortDirection.Descending);
        Application.DoEvents();

        Assert.Equal("Title DESC", Settings.Default.txtSort);
        Assert.Equal(new[] { nose, physics, souls },
            form.dgvBook.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells["Book_Id"].Value)).ToArray());

        // the Authors column has no values of its own: a click on its header leaves the rows as they are
        typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.dgvBook,
            new object[] { new DataGridViewCellMouseEventArgs(form.dgvBook.Columns["Authors"].Index, -1, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
        Assert.Equal(new[] { nose, physics, souls },
            form.dgvBook.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells["Book_Id"].Value)).ToArray());
    }

    [Fact]
    public void ThePropertiesSideShowsTheBookAndFlipsToItsBackCover()
    {
        Open();
        Call("tsbtnFirst_Click");
        PictureBox cover = Field<PictureBox>("pbCover"), back = Field<PictureBox>("pbBackCover");
        Assert.Equal(souls, form.tsLeft.Tag);
        // The covers' Tags hold the image paths written by Picture for the first book.
        Assert.Equal(Path.Combine(dir, "Dead Souls-front.png"), cover.Tag);
        Assert.Equal(Path.Combine(dir, "Dead Souls-back.png"), back.Tag);
        // BookHtml is a private static method of DrawBookPanel taking a books row, so it is called
        // without an instance.
        string html = (string)typeof(DrawBookPanel).GetMethod("BookHtml", BindingFlags.NonPublic | BindingFlags.Static)
            .Invoke(null, new object[] { Program.ds.Books.FindByBook_Id(souls) });
        Assert.Contains("<h3>Dead Souls</h3>", html);
        Assert.Contains("Gogol", html);
        Assert.Contains("Penguin", html);

        // Clicking the arrow turns the panel to the back cover, and the label then offers the
        // front cover.
        Call("pArrow_Click");
        Assert.Same(back, Field<solmeren.Main.FlipPanel>("flipPanel").Front);
        Assert.Equal(StringResources.AEM_Front_Cover, Field<Label>("lblArrow").Text);

        // a book without a back cover has nothing to flip to
        Call("tsbtnRight_Click");
        Assert.Null(back.Tag);
        Assert.False(Field<Panel>("pArrow").Visible);
    }
}
