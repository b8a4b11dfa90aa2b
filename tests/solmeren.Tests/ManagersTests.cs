/*
 * Exercises the genre, publisher, series and author managers over a new empty catalogue in a
 * temporary folder named by Program.strFile. Reload reads all tables and adds the relations and
 * computed Used and Parent columns; Dispose removes them and clears the shared Program.ds so the
 * next test can add them again. Editors open modally, so WhenOpen starts a timer before the
 * handler that opens one; its ticks run inside the modal loop, fill the editor and press OK or
 * cancel. Most tests then reload and check the rows as read back from the file.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using solmeren;
using Xunit;

// The list managers (genres, publishers, series, authors) and their editors, over a new catalogue.
public class ManagersTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "solmeren-managers-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Only fills the ref parameter of AccessAllTables.
    /// </summary>
    ToolStripStatusLabel label = new ToolStripStatusLabel();

    public ManagersTests()
    {
        Directory.CreateDirectory(dir);
        // Program.strFile points at the new file; Reload reads from it and the adapters in the
        // tests are given it.
        Program.strFile = Path.Combine(dir, "books.mdb");
        CreateNewBase.Create(Program.strFile);
        Reload();
    }

    public void Dispose()
    {
        DataSet1 ds = Program.ds;
        // The Used and Parent columns are removed before the relations because their expressions
        // go through those relations.
        foreach (DataTable t in new DataTable[] { ds.Genre, ds.Publishers, ds.Series, ds.Authors })
            foreach (string c in new[] { "Used", "Parent" })
                if (t.Columns.Contains(c))
                    t.Columns.Remove(c);
        foreach (string r in new[] { "Genre_Genre", "Book_Publisher", "Book_Series", "Book_Genre", "Book_Authors" })
            if (ds.Relations.Contains(r))
                ds.Relations.Remove(r);
        // Empties the rows of the shared set so nothing from this catalogue reaches the next test.
        ds.Clear();
        Directory.Delete(dir, true);
    }

    // loads the file, then adds the relations and counts that MainForm adds after loading
    void Reload()
    {
        // Rows are reread on every call, but the relations and columns are added only once per
        // set, checked through Genre_Genre.
        BaseAccess.AccessAllTables(ACCESS.READ, ref label);
        DataSet1 ds = Program.ds;
        if (ds.Relations.Contains("Genre_Genre"))
            return;
        // false creates no constraints, so rows whose parent id has no match, such as a book
        // without a publisher, still load.
        ds.Relations.Add("Genre_Genre", ds.Genre.Columns["Gen_Id"], ds.Genre.Columns["Parent_Id"], false);
        ds.Genre.Columns.Add(new DataColumn("Parent", typeof(string), "Parent(Genre_Genre).Name"));
        ds.Relations.Add("Book_Publisher", ds.Publishers.Columns["Pub_Id"], ds.Books.Columns["Pub_Id"], false);
        ds.Relations.Add("Book_Series", ds.Series.Columns["Ser_Id"], ds.Books.Columns["Ser_Id"], false);
        ds.Relations.Add("Book_Genre", ds.Genre.Columns["Gen_Id"], ds.Books.Columns["Gen_Id"], false);
        ds.Relations.Add("Book_Authors", ds.Authors.Columns["Author_Id"], ds.Book_Author.Columns["Author_Id"], false);
        // Used counts child rows through each relation; a publisher with one book gets 1, and for
        // authors it counts Book_Author rows.
        ds.Genre.Columns.Add(new DataColumn("Used", typeof(int), "Count(child(Book_Genre).Book_Id)"));
        ds.Publishers.Columns.Add(new DataColumn("Used", typeof(int), "Count(child(Book_Publisher).Book_Id)"));
        ds.Series.Columns.Add(new DataColumn("Used", typeof(int), "Count(child(Book_Series).Book_Id)"));
        ds.Authors.Columns.Add(new DataColumn("Used", typeof(int), "Count(child(Book_Authors).Author_Id)"));
    }

    static void Call(object target, string handler)
    {
        // Passes the form itself as sender with EventArgs.Empty.
        target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(target, new object[] { target, EventArgs.Empty });
    }

    // runs act on the first open form that match accepts, from a timer that ticks inside the
    // modal loop the next call starts
    static Timer WhenOpen(Func<Form, bool> match, Action<Form> act)
    {
        // A Windows Forms timer ticks on the UI thread whenever messages are pumped, including
        // inside ShowDialog.
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
            // The wanted form is not open yet, so the next tick tries again.
            if (f == null)
                return;
            // Stopped before act, because act may start its own modal loop that would keep ticking
            // and run act a second time.
            timer.Stop();
            act(f);
        };
        timer.Start();
        return timer;
    }

    // the manager's "new" button, with its editor filled in and confirmed
    static void AddThroughManager<TEdit>(Form manager, string handler, Action<TEdit> fill) where TEdit : Form
    {
        // The timer is set up first, since the handler does not return until the editor closes.
        WhenOpen(f => f is TEdit, f => { fill((TEdit)f); Call(f, "btnOK_Click"); });
        Call(manager, handler);
    }

    [Fact]
    public void PublisherSeriesAndAuthorAddedThroughTheirEditorsAreInTheFileAfterAReload()
    {
        using (PublishersManaged pm = new PublishersManaged())
        using (SeriesManaged sm = new SeriesManaged())
        using (AuthorsManaged am = new AuthorsManaged())
        {
            pm.Show();
            AddThroughManager<PublishersEdit>(pm, "tsbtnNew_Click", e => e.txtName.Text = "Manning");
            sm.Show();
            AddThroughManager<SeriesEdit>(sm, "tsbtnNew_Click", e => e.txtName.Text = "In Action");
            am.Show();
            AddThroughManager<AuthorsEdit>(am, "tsbtnNew_Click", e => e.txtName.Text = "Jon Skeet");
        }
        // the saved row stays in the set, with the id the file gave it
        Assert.True((int)Program.ds.Publishers.Select("Name = 'Manning'").Single()["Pub_Id"] > 0);

        // Rereads the file, so the asserts below see what was saved rather than what the set held.
        Reload();

        Assert.Single(Program.ds.Publishers.Select("Name = 'Manning'"));
        Assert.Single(Program.ds.Series.Select("Name = 'In Action'"));
        Assert.Single(Program.ds.Authors.Select("Name = 'Jon Skeet'"));
    }

    [Fact]
    public void CancelInTheEditorLeavesNoNewEntry()
    {
        // Mono closes the dialog of the Cancel button before its Click handler runs; the lists are empty
        using (SeriesManaged sm = new SeriesManaged())
        using (PublishersManaged pm = new PublishersManaged())
        {
            sm.Show();
            WhenOpen(f => f is SeriesEdit, f => { ((SeriesEdit)f).txtName.Text = "Dropped"; f.Close(); Call(f, "btnCancel_Click"); });
            Call(sm, "tsbtnNew_Click");
            pm.Show();
            WhenOpen(f => f is PublishersEdit, f => { ((PublishersEdit)f).txtName.Text = "Dropped"; f.Close(); Call(f, "btnCancel_Click"); });
            Call(pm, "tsbtnNew_Click");
        }

        Reload();

        Assert.Empty(Program.ds.Series.Select("Name = 'Dropped'"));
        Assert.Empty(Program.ds.Publishers.Select("Name = 'Dropped'"));
    }

    [Fact]
    public void APublisherUsedByABookIsNotDeletedWhileAnUnusedOneIs()
    {
        foreach (string name in new[] { "Used Press", "Unused Press" })
        {
            DataSet1.PublishersRow p = Program.ds.Publishers.NewPublishersRow();
            p.Name = name;
            Program.ds.Publishers.AddPublishersRow(p);
        }
        new PublishersTableAdapter(Program.strFile).Update(Program.ds.Publishers);
        DataSet1.BooksRow book = Program.ds.Books.NewBooksRow();
        book.Title = "A book";
        // Pub_Id is read after Update, so it is the id the file gave the publisher.
        book.Pub_Id = (int)Program.ds.Publishers.Select("Name = 'Used Press'")[0]["Pub_Id"];
        Program.ds.Books.AddBooksRow(book);
        new BooksDataTableAdapter(Program.strFile).Update(Program.ds.Books);
        Reload();

        string message = null;
        using (PublishersManaged pm = new PublishersManaged())
        {
            pm.Show();
            // Find returns the row's index in the binding source, and setting Position makes it
            // the row the delete acts on.
            pm.bd.Position = pm.bd.Find("Name", "Used Press");
            // the manager says why with a message box
            WhenOpen(f => f != pm && f.Visible, f => { message = f.Text; f.Close(); });
            Call(pm, "tsbtnDelete_Click");
            pm.bd.Position = pm.bd.Find("Name", "Unused Press");
            // No box is expected for the unused publisher; the timer already stopped after the
            // first one.
            Call(pm, "tsbtnDelete_Click");
        }

        Reload();

        Assert.Equal(StringResources.AEM_exception_title, message);
        Assert.Single(Program.ds.Publishers.Select("Name = 'Used Press'"));
        Assert.Empty(Program.ds.Publishers.Select("Name = 'Unused Press'"));
    }

    [Fact]
    public void AGenreAddedUnderAnotherGenreKeepsThatParentAfterAReload()
    {
        int proseId;
        using (GenreManaged gm = new GenreManaged())
        {
            gm.Show();   // its Load puts the "Genres" root into a new catalogue
            AddThroughManager<GenreEdit>(gm, "tsbNewGenre_Click", e => e.txtGenreName.Text = "Prose");
            proseId = (int)Program.ds.Genre.Select("Name = 'Prose'")[0]["Gen_Id"];
            AddThroughManager<GenreEdit>(gm, "tsbNewGenre_Click", e =>
            {
                e.txtGenreName.Text = "Novels";
                e.chbRoot.Checked = false;
                // With Root unchecked the chosen parent is Prose's saved id.
                e.cmbParentGenre.SelectedValue = proseId;
            });
            Assert.Equal(3, gm.dgv.Rows.Count);   // no blank row is left for an added genre
        }

        Reload();

        DataRow novels = Program.ds.Genre.Select("Name = 'Novels'").Single();
        DataRow prose = Program.ds.Genre.Select("Name = 'Prose'").Single();
        Assert.Equal(proseId, prose["Gen_Id"]);
        Assert.Equal(proseId, novels["Parent_Id"]);
        // Prose, added with the editor's defaults, is placed under the "Genres" root that the
        // manager's Load created.
        Assert.Equal(Program.ds.Genre.Select("Name = 'Genres'").Single()["Gen_Id"], prose["Parent_Id"]);
    }

    [Fact]
    public void AGenreUnderTheRootStaysThereWhenRenamed()
    {
        using (GenreManaged gm = new GenreManaged())
        {
            gm.Show();
            AddThroughManager<GenreEdit>(gm, "tsbNewGenre_Click", e => e.txtGenreName.Text = "Harbor Sagas");
            // Edit opens on the current row, the genre just added, so only its name changes.
            AddThroughManager<GenreEdit>(gm, "tsbtnEdit_Click", e => e.txtGenreName.Text = "Sea Sagas");
        }

        Reload();

        Assert.Equal(Program.ds.Genre.Select("Name = 'Genres'").Single()["Gen_Id"], Program.ds.Genre.Select("Name = 'Sea Sagas'").Single()["Parent_Id"]);
    }

    [Fact]
    public void DeleteAfterACancelledNewRemovesTheHighlightedPublisherFromGridAndFile()
    {
        using (PublishersManaged pm = new PublishersManaged())
        {
            pm.Show();
            AddThroughManager<PublishersEdit>(pm, "tsbtnNew_Click", e => e.txtName.Text = "Lantern House");
            AddThroughManager<PublishersEdit>(pm, "tsbtnNew_Click", e => e.txtName.Text = "Tidewater Press");
            // Cancel runs before Close here, the other order from the cancel test.
            WhenOpen(f => f is PublishersEdit, f => { Call(f, "btnCancel_Click"); f.Close(); });
            Call(pm, "tsbtnNew_Click");
            // The cancelled new leaves only the two saved publishers in the grid.
            Assert.Equal(2, pm.dgv.Rows.Count);
            pm.dgv.Rows[0].Selected = true;   // Lantern House, the list is sorted by name
            Call(pm, "tsbtnDelete_Click");
            Assert.Equal("Tidewater Press", pm.dgv.Rows.Cast<DataGridViewRow>().Single().Cells["Name"].Value);
        }

        Reload();

        Assert.Equal("Tidewater Press", Program.ds.Publishers.Rows.Cast<DataRow>().Single()["Name"]);
    }

    [Fact]
    public void DeletingTheLastSeriesLeavesNoBlankRowAndHighlightsTheEntryEditOpens()
    {
        using (SeriesManaged sm = new SeriesManaged())
        {
            sm.Show();
            foreach (string name in new[] { "Ember Road", "Kestrel Saga", "Zephyr Ends" })
                AddThroughManager<SeriesEdit>(sm, "tsbtnNew_Click", e => e.txtName.Text = name);
            // Row 2 is the last series, "Zephyr Ends", in name order.
            sm.dgv.Rows[2].Selected = true;
            Call(sm, "tsbtnDelete_Click");
            Assert.Equal(new object[] { "Ember Road", "Kestrel Saga" }, sm.dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Name"].Value));
            // After the delete, the highlighted grid row must be the binding's current item, the
            // one Edit would open.
            Assert.Same(sm.bd.Current, sm.dgv.SelectedRows.Cast<DataGridViewRow>().Single().DataBoundItem);
        }
    }

    [Fact]
    public void TypingANameIntoAGenreSavedWithoutOneNamesOnlyThatGenre()
    {
        Exception error = null;
        using (GenreManaged gm = new GenreManaged())
        {
            gm.Show();
            // An empty fill saves the new genre with no name.
            AddThroughManager<GenreEdit>(gm, "tsbNewGenre_Click", e => { });
            AddThroughManager<GenreEdit>(gm, "tsbtnEdit_Click", e =>
            {
                // One character at a time, so the text box sees each change as typing would; an
                // exception is captured because it would otherwise surface inside the timer tick.
                try { foreach (char c in "Starlit Almanacs") e.txtGenreName.Text += c; }
                catch (Exception ex) { error = ex; }
            });
        }

        Reload();

        Assert.Null(error);
        Assert.Single(Program.ds.Genre.Select("Name = 'Starlit Almanacs'"));
        // The root keeps its name, so the typing renamed only the unnamed genre.
        Assert.Single(Program.ds.Genre.Select("Name = 'Genres'"));
    }
}
