/*
 * Checks that the catalogue file survives a round trip. CreateNewBase makes an empty file, the
 * table adapters and BaseAccess.AccessGenreRow write rows, and AccessAllTables reads every table
 * back into the shared Program.ds. Each test makes its own catalogue in a separate temporary
 * folder and reloads after writing, so the assertions see the file's contents. Dispose clears
 * Program.ds and deletes the folder.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using solmeren;
using Xunit;

// The catalogue file: made by CreateNewBase, read by BaseAccess, written by the table adapters.
public class DataTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "solmeren-data-" + Guid.NewGuid().ToString("N"));
    ToolStripStatusLabel label = new ToolStripStatusLabel();

    public DataTests()
    {
        Directory.CreateDirectory(dir);
    }

    public void Dispose()
    {
        Program.ds.Clear();
        Directory.Delete(dir, true);
    }

    // a new catalogue, opened as LoadDataBase opens one
    string NewCatalogue()
    {
        string file = Path.Combine(dir, "books.mdb");
        CreateNewBase.Create(file);
        Load(file);
        return file;
    }

    void Load(string file)
    {
        // Program.strFile must name the file before AccessAllTables runs, and label receives the
        // status text.
        Program.strFile = file;
        BaseAccess.AccessAllTables(ACCESS.READ, ref label);
    }

    DataSet1.GenreRow AddGenre(string name, int parent)
    {
        // The row joins the set before AccessGenreRow writes it, and the returned row is expected
        // to carry the file's id afterwards.
        DataSet1.GenreRow genre = Program.ds.Genre.NewGenreRow();
        genre.Name = name;
        genre.Parent_Id = parent;
        Program.ds.Genre.AddGenreRow(genre);
        BaseAccess.AccessGenreRow(genre);
        return genre;
    }

    [Fact]
    public void NewCatalogueLoadsWithItsTables()
    {
        NewCatalogue();

        // After a good read, the status shows the formatting text, and a new file already has ISBN
        // prefix rows such as 5 for Russian.
        Assert.Equal(StringResources.BaseAccess_formatingtable, label.Text);
        Assert.Equal(0, Program.ds.Books.Count);
        Assert.Contains(Program.ds.ISBNPrefix.Cast<DataSet1.ISBNPrefixRow>(), r => r.Prefix == "5" && r.Language == "Russian");
    }

    [Fact]
    public void SavedRowsComeBackWithTheIdsOfTheFile()
    {
        string file = NewCatalogue();
        DataSet1 ds = Program.ds;
        DataSet1.BooksRow book = ds.Books.NewBooksRow();
        book.Title = "Dead Souls";
        book.Date = new DateTime(1842, 5, 21, 10, 30, 15, 500);
        book.Thumbs = new byte[] { 1, 2, 3 };
        ds.Books.AddBooksRow(book);
        DataSet1.AuthorsRow author = ds.Authors.NewAuthorsRow();
        author.Name = "Gogol";
        ds.Authors.AddAuthorsRow(author);
        // Rows not yet written carry negative temporary ids.
        Assert.True(book.Book_Id < 0);

        // Books and authors are written before the link row is made, so the link gets their
        // positive file ids rather than the temporary ones.
        new BooksDataTableAdapter(file).Update(ds.Books);
        new AuthorsTableAdapter(file).Update(ds.Authors);
        DataSet1.Book_AuthorRow link = ds.Book_Author.NewBook_AuthorRow();
        link.Book_Id = book.Book_Id;
        link.Author_Id = author.Author_Id;
        ds.Book_Author.AddBook_AuthorRow(link);
        new Book_AuthorTableAdapter(file).Update(ds.Book_Author);
        DataSet1.GenreRow genre = AddGenre("Prose", 0);
        int bookId = book.Book_Id, authorId = author.Author_Id;
        Assert.True(bookId > 0 && authorId > 0);
        // A genre written with AccessGenreRow is expected to take BaseAccess.Genre_IDENTITY as its
        // id.
        Assert.Equal(BaseAccess.Genre_IDENTITY, genre.Gen_Id);

        Load(file);

        DataSet1.BooksRow loaded = ds.Books.FindByBook_Id(bookId);
        Assert.Equal("Dead Souls", loaded.Title);
        // The 500 ms of the saved date are not expected back; the time returns rounded to the
        // whole second.
        Assert.Equal(new DateTime(1842, 5, 21, 10, 30, 15), loaded.Date);
        Assert.Equal(new byte[] { 1, 2, 3 }, loaded.Thumbs);
        Assert.Equal("Gogol", ds.Authors.FindByAuthor_Id(authorId).Name);
        Assert.NotNull(ds.Book_Author.FindByBook_IdAuthor_Id(bookId, authorId));
        Assert.Equal("Prose", ds.Genre.FindByGen_Id(BaseAccess.Genre_IDENTITY).Name);
        Assert.Equal(DataRowState.Unchanged, loaded.RowState);
    }

    [Fact]
    public void ChangedAndDeletedBooksReachTheFileThroughGetChanges()
    {
        string file = NewCatalogue();
        DataSet1 ds = Program.ds;
        foreach (string title in new[] { "Kept", "Gone" })
        {
            DataSet1.BooksRow row = ds.Books.NewBooksRow();
            row.Title = title;
            ds.Books.AddBooksRow(row);
        }
        new BooksDataTableAdapter(file).Update(ds.Books);
        // One row is modified and one deleted; GetChanges carries both, so Update reports 2.
        ds.Books.Select("Title = 'Kept'")[0]["Title"] = "Kept, edited";
        ds.Books.Select("Title = 'Gone'")[0].Delete();

        // as MainForm.DeleteMarkedBooks and the ISBN prefix button send them
        using (DataSet1 changes = ds.GetChanges() as DataSet1)
        {
            DataSet1.BooksDataTable table = changes.Tables["Books"] as DataSet1.BooksDataTable;
            Assert.Equal(2, new BooksDataTableAdapter(file).Update(table));
        }
        // Marks the set's changes as done now that the file has them; the Load after it rereads
        // everything anyway.
        ds.Books.AcceptChanges();
        Load(file);

        Assert.Equal(new[] { "Kept, edited" }, ds.Books.Cast<DataSet1.BooksRow>().Select(r => r.Title).ToArray());
    }

    [Fact]
    public void ConvertDataBaseAddsTheGenresRootOnceAboveTheTopGenres()
    {
        string file = NewCatalogue();
        AddGenre("Prose", 0);
        AddGenre("Poetry", 0);
        Load(file);

        // Run twice: a single Genres root is expected with every other genre under it, so the
        // second run must change nothing.
        Program.ConvertDataBase();
        Program.ConvertDataBase();
        Load(file);

        DataRow[] root = Program.ds.Genre.Select("Name = 'Genres'");
        Assert.Single(root);
        int rootId = (int)root[0]["Gen_Id"];
        Assert.True(rootId > 0);
        Assert.All(Program.ds.Genre.Select("Name <> 'Genres'"), r => Assert.Equal(rootId, r["Parent_Id"]));
    }

    [Fact]
    public void CompactionKeepsTheDataUnderTheSameName()
    {
        string file = NewCatalogue();
        AddGenre("Drama", 0);

        // The file is compacted onto its own name. Only books.mdb may be left in the folder, and
        // the genre must survive.
        BaseAccess.CompactAccessDB("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file, file);
        Load(file);

        Assert.Equal(new[] { "books.mdb" }, Directory.GetFiles(dir).Select(Path.GetFileName).ToArray());
        Assert.Equal("Drama", Program.ds.Genre[0].Name);
    }

    [Fact]
    public void AFileThatIsNoCatalogueLeavesTheSetEmptyAndSaysWhy()
    {
        NewCatalogue();
        // A genre is loaded first so the test can show that a failed read empties the set.
        AddGenre("Drama", 0);
        string bad = Path.Combine(dir, "notes.mdb");
        File.WriteAllText(bad, "not a catalogue");

        Load(bad);

        // Reading a text file as a catalogue is expected to fail, with the status starting with
        // the error text.
        Assert.StartsWith(StringResources.BaseAccess_allerror, label.Text);
        Assert.Equal(0, Program.ds.Genre.Count);
    }
}
