/*
 * Drives the book editor and GetParametersBook against a fresh catalogue file, made in a separate
 * temporary folder for each test. Tests work the form through its private controls and handlers,
 * reached by reflection with Field and Call. They then call Load to reread every table from the
 * file, so the assertions check what was written and not what stayed in memory. Answer runs a
 * WinForms timer that closes message boxes during their modal loops and records their captions.
 * Program.strFile and Program.ds are shared statics, so Load sets the file before reading and
 * Dispose clears the set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using RelatedObjects.ExternalObjects.ExternalDB;
using solmeren;
using Xunit;

// The book editor (BookEdit) and GetParametersBook, on a catalogue of their own.
public class BookTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "solmeren-book-" + Guid.NewGuid().ToString("N"));
    readonly string file;
    /// <summary>
    /// AccessAllTables takes this label by ref and, as DataTests checks, writes its status text
    /// into it; here it is never shown.
    /// </summary>
    ToolStripStatusLabel label = new ToolStripStatusLabel();

    public BookTests()
    {
        Directory.CreateDirectory(dir);
        file = Path.Combine(dir, "books.mdb");
        CreateNewBase.Create(file);
        // Load runs only after the file exists, so every test starts with the new catalogue's
        // tables in Program.ds.
        Load();
    }

    public void Dispose()
    {
        // Clearing the shared set keeps this test's rows out of the next one. The delete is
        // recursive because the folder also holds the catalogue and any file a test writes.
        Program.ds.Clear();
        Directory.Delete(dir, true);
    }

    void Load()
    {
        // AccessAllTables gets no file argument and reads whatever Program.strFile names, so the
        // path is set first.
        Program.strFile = file;
        BaseAccess.AccessAllTables(ACCESS.READ, ref label);
    }

    static T Field<T>(object o, string name)
    {
        // GetField returns null for an unknown name, so a renamed control shows up here as a
        // NullReferenceException.
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
    }

    static void Call(object o, string name, params object[] args)
    {
        // The method is looked up by name alone, so the handler must not be overloaded. The args
        // must match its parameters, e.g. (null, EventArgs.Empty) for a click handler or one
        // string for SetPublisher.
        o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
    }

    // Answers every message box with the given result and keeps its caption, as a user would.
    static Timer Answer(DialogResult answer, List<string> captions)
    {
        // The timer ticks on the UI thread inside a message box's modal loop, checking every 100
        // ms.
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // A copy of OpenForms is walked because closing a box changes the collection during
            // the loop. BookEdit and ProgressArchForm are skipped so the timer never sets the
            // result a test checks; setting DialogResult on any other form closes it.
            foreach (Form f in new ArrayList(Application.OpenForms))
                if (!(f is BookEdit) && !(f is ProgressArchForm))
                {
                    captions.Add(f.Text);
                    f.DialogResult = answer;
                }
        };
        timer.Start();
        // The caller disposes the timer, usually with using, which stops the answering.
        return timer;
    }

    // a new book in the editor, as MainForm's add button opens it
    static BookEdit NewBookEdit()
    {
        BookEdit be = new BookEdit();
        // Book_Id is set before Show in every test here; 0 is used for a book not yet in the file.
        be.Book_Id = 0;
        be.Show();
        return be;
    }

    DataRow Named(DataTable table, string name)
    {
        // Only Name is filled in. The caller writes the row with the table's adapter, or with
        // AccessGenreRow for a genre.
        DataRow row = table.NewRow();
        row["Name"] = name;
        table.Rows.Add(row);
        return row;
    }

    [Fact]
    public void BookAddedInTheEditorIsInTheFileWithItsAuthorsInOrder()
    {
        DataRow genre = Named(Program.ds.Genre, "Prose");
        // Parent_Id is set on a row already in the table, before AccessGenreRow writes it.
        genre["Parent_Id"] = 0;
        BaseAccess.AccessGenreRow(genre);
        Named(Program.ds.Publishers, "Penguin");
        // Each Update writes the new row to the file, so the editor can find the publisher, series
        // and author by name.
        new PublishersTableAdapter(file).Update(Program.ds.Publishers);
        Named(Program.ds.Series, "Classics");
        new SeriesTableAdapter(file).Update(Program.ds.Series);
        // Austen gets the smaller id, yet comes second in the book's list.
        Named(Program.ds.Authors, "Austen");
        new AuthorsTableAdapter(file).Update(Program.ds.Authors);

        using (BookEdit be = NewBookEdit())
        {
            Field<TextBox>(be, "txtTitle").Text = "Collected Tales";
            // Tolstoy is not in the catalogue and is listed first. The asserts expect the saved
            // order to follow this list ("Tolstoy, Austen") and the author count to be 2, so the
            // existing Austen is reused rather than added again.
            be.gpb.Alauthors.Add("Tolstoy");
            be.gpb.Alauthors.Add("Austen");
            // The genre link handler fills cmsGenre, then the item whose text is Prose is clicked
            // as a user would pick it.
            Call(be, "linkGenre_LinkClicked", null, null);
            Field<ContextMenuStrip>(be, "cmsGenre").Items.Cast<ToolStripItem>().Single(i => i.Text == "Prose").PerformClick();
            Call(be, "SetPublisher", "Penguin");
            Call(be, "SetSeries", "Classics");
            // The number is entered with hyphens and is expected back as the ten digits
            // 0306406152.
            Field<TextBox>(be, "txtISBN_10").Text = "0-306-40615-2";
            Call(be, "btnOK_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, be.DialogResult);
        }

        Load();
        DataRow book = Program.ds.Books.Select("Title = 'Collected Tales'").Single();
        GetParametersBook gpb = new GetParametersBook(Convert.ToInt32(book["Book_Id"]));
        Assert.Equal("Tolstoy, Austen", gpb.AuthorsToString());
        Assert.Equal("Prose", gpb.Genre);
        Assert.Equal("Penguin", gpb.Publishers);
        Assert.Equal("Classics", gpb.Series);
        Assert.Equal("0306406152", book["ISBN_10"]);
        Assert.Equal(2, Program.ds.Authors.Count);
    }

    [Fact]
    public void EmptyTitleIsRefused()
    {
        List<string> captions = new List<string>();
        using (BookEdit be = NewBookEdit())
        using (Answer(DialogResult.OK, captions))
        {
            Field<TextBox>(be, "txtTitle").Text = "  ";
            Call(be, "btnOK_Click", null, EventArgs.Empty);
            Assert.NotEqual(DialogResult.OK, be.DialogResult);
        }

        // Exactly one box with the exception caption is expected, and after a reload the file
        // holds no book.
        Assert.Equal(new[] { StringResources.AEM_exception_title }, captions);
        Load();
        Assert.Equal(0, Program.ds.Books.Count);
    }

    [Fact]
    public void NewPublisherIsAddedOnlyWhenTheUserAgrees()
    {
        List<string> captions = new List<string>();
        // Id 0 makes ModifyBook add a book. The second object is built from gpb.Book_Id, so
        // ModifyBook is expected to set it to the saved row's id.
        GetParametersBook gpb = new GetParametersBook(0) { Title = "A", Publishers = "Tor" };
        // No refuses the unknown publisher Tor, so the book is saved without it. The second save
        // answers Yes for the new series Dune.
        using (Answer(DialogResult.No, captions))
            gpb.ModifyBook();
        gpb = new GetParametersBook(gpb.Book_Id) { Series = "Dune" };
        using (Answer(DialogResult.Yes, captions))
            gpb.ModifyBook();

        // One question per save is expected, the publisher's first.
        Assert.Equal(new[] { StringResources.GPB_addnewpublisher, StringResources.GPB_addnewseries }, captions);
        Load();
        Assert.Equal(0, Program.ds.Publishers.Count);
        Assert.Equal("Dune", new GetParametersBook(gpb.Book_Id).Series);
    }

    [Fact]
    public void AnIsbnOfAnotherBookIsFlaggedWhenASavedBookIsEdited()
    {
        foreach (string[] b in new[] { new[] { "First", "0306406152", "9780306406157" }, new[] { "Second", "123456789X", "9781234567897" } })
            new GetParametersBook(0) { Title = b[0], Isbn_10 = b[1], Isbn_13 = b[2] }.ModifyBook();
        Load();

        using (BookEdit be = new BookEdit())
        {
            // The second saved book is opened, so its own ISBNs fill the boxes.
            be.Book_Id = (int)Program.ds.Books.Select("Title = 'Second'")[0]["Book_Id"];
            be.Show();
            ErrorProvider errors = Field<ErrorProvider>(be, "errorProvider");
            foreach (string box in new[] { "txtISBN_10", "txtISBN_13" })
            {
                TextBox txt = Field<TextBox>(be, box);
                // its own number is no duplicate, the one number of the other book is
                Assert.Equal("", errors.GetError(txt));
                // Typing the first book's number is expected to set the matching exists error at
                // once, without pressing OK.
                txt.Text = box == "txtISBN_10" ? "0306406152" : "9780306406157";
                Assert.Equal(box == "txtISBN_10" ? StringResources.BookEdit_isbn10_exists : StringResources.BookEdit_isbn13_exists, errors.GetError(txt));
            }
        }
    }

    [Fact]
    public void ModifyBookWritesTheTitleToTheFile()
    {
        GetParametersBook gpb = new GetParametersBook(0) { Title = "Old title" };
        // Authors go into al here, while the editor test fills Alauthors.
        gpb.al.Add("Gogol");
        gpb.ModifyBook();
        Load();

        // The object is rebuilt from the file by id. Changing only the title must keep Gogol
        // linked.
        gpb = new GetParametersBook(gpb.Book_Id);
        gpb.Title = "New title";
        gpb.ModifyBook();
        Load();

        Assert.Equal("New title", Program.ds.Books.FindByBook_Id(gpb.Book_Id).Title);
        Assert.Equal("Gogol", new GetParametersBook(gpb.Book_Id).AuthorsToString());
    }

    [Fact]
    public void BookFileIsKeptRelativeToItsDriveAndFoundAgain()
    {
        string path = Path.Combine(dir, "book.pdf");
        File.WriteAllText(path, "pdf");
        // Location and Front_cover point at the same file, so both lie on one drive, and a single
        // Drives row is expected.
        GetParametersBook gpb = new GetParametersBook(0) { Title = "On disk", Location = path, Front_cover = path };
        gpb.ModifyBook();
        Load();

        DataSet1.BooksRow row = Program.ds.Books.FindByBook_Id(gpb.Book_Id);
        // The stored Location has no root. Prefixing the drive letter of its Drive_Id gives the
        // full path back, and LocationDrive is expected to stay null.
        Assert.False(Path.IsPathRooted(row["Location"].ToString()));
        Assert.Equal(path, GetParametersBook.GetDriveLetter(Convert.ToInt32(row["Drive_Id"])) + row["Location"]);
        Assert.Equal(path, new GetParametersBook(gpb.Book_Id).Location);
        Assert.Null(new GetParametersBook(gpb.Book_Id).LocationDrive);
        Assert.Equal(1, Program.ds.Drives.Count);
    }

    [Fact]
    public void ArchiverRunReportsItsExitCode()
    {
        List<string> captions = new List<string>();
        // One Answer timer covers both runs. It skips ProgressArchForm, so only the message boxes
        // raised during a run are answered.
        using (Answer(DialogResult.OK, captions))
            foreach (string command in new[] { "exit 0", "exit 3" })
                using (ProgressArchForm fr = new ProgressArchForm())
                {
                    // Shell execute is off because .NET allows output redirection only then. The
                    // shell just exits with the given code.
                    fr.procInfo = new ProcessStartInfo("/bin/sh", "-c \"" + command + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
                    DialogResult dr = fr.ShowDialog();
                    // Only exit 0 may give OK with returnValue true; exit 3 must give anything
                    // else.
                    Assert.Equal(command == "exit 0", dr == DialogResult.OK && fr.returnValue);
                }
        // the failed run is reported, not closed silently
        Assert.Equal(new[] { StringResources.AEM_exception_title }, captions);
    }

    [Fact]
    public void AuthorButtonsActOnTheSelectedAuthorOnly()
    {
        GetParametersBook gpb = new GetParametersBook(0);
        gpb.al.AddRange(new[] { "Gogol", "Pushkin", "Tolstoy" });
        using (BookEdit be = NewBookEdit())
        {
            be.FormBinding(gpb);
            ListBox lb = Field<ListBox>(be, "lbAuthors");
            // With the selection cleared, SelectedIndex is -1 when the button handlers run.
            lb.ClearSelected();
            // with none selected, Up and Down leave the order
            Call(be, "btnDownAuthors_Click", null, EventArgs.Empty);
            Call(be, "btnUpAuthors_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Gogol", "Pushkin", "Tolstoy" }, lb.Items.Cast<string>());
            // two Ups in a row bring the last author to the top, two Downs take it back
            lb.SelectedIndex = 2;
            Call(be, "btnUpAuthors_Click", null, EventArgs.Empty);
            Call(be, "btnUpAuthors_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Tolstoy", "Gogol", "Pushkin" }, lb.Items.Cast<string>());
            Call(be, "btnDownAuthors_Click", null, EventArgs.Empty);
            Call(be, "btnDownAuthors_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Gogol", "Pushkin", "Tolstoy" }, lb.Items.Cast<string>());
            // removing the last author keeps the others
            Call(be, "btnDelete_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Gogol", "Pushkin" }, lb.Items.Cast<string>());
        }
    }

    [Fact]
    public void LookedUpContentsAndEditionAreSaved()
    {
        XmlDocument xml = new XmlDocument();
        xml.LoadXml("<Item><Title>Dune</Title><TOC>1. Desert</TOC><Edition>2</Edition><Serie>Dune Saga</Serie><Binding>Paperback</Binding></Item>");
        using (BookEdit be = NewBookEdit())
        {
            // The Result holds a title, contents, edition, series and binding, as a lookup named
            // Barnes returns it.
            Call(be, "FillFromResult", new Result(xml.DocumentElement, "Barnes"));
            Field<TabControl>(be, "tabControl1").SelectedTab = Field<TabPage>(be, "tpToc");
            // the new series is added when asked
            using (Answer(DialogResult.Yes, new List<string>()))
                Call(be, "btnOK_Click", null, EventArgs.Empty);
        }
        Load();
        // After the reload, TOC is in Toc and Edition is kept as the text "2". The binding
        // Paperback lands in the Paperback column, and the series named Dune Saga is linked
        // through Ser_Id.
        Assert.Equal("1. Desert", Program.ds.Books[0]["Toc"]);
        Assert.Equal("2", Program.ds.Books[0]["Edition"]);
        Assert.Equal("Paperback", Program.ds.Books[0]["Paperback"]);
        Assert.Equal("Dune Saga", Program.ds.Series.FindBySer_Id(Convert.ToInt32(Program.ds.Books[0]["Ser_Id"])).Name);
    }

    [Fact]
    public void PackingWithZipLinksTheBookToItsArchive()
    {
        string path = Path.Combine(dir, "book.pdf");
        File.WriteAllText(path, "pdf");
        GetParametersBook gpb = new GetParametersBook(0) { Title = "Packed", Location = path };
        gpb.ModifyBook();
        solmeren.Properties.Settings s = solmeren.Properties.Settings.Default;
        // Settings.Default is shared by all tests and the program, so the archiver settings are
        // saved here and put back in finally.
        bool rar = s.bRar, zip = s.bZip;
        string zipPath = s.strZipPath;
        s.bRar = false; s.bZip = true; s.strZipPath = "/usr/bin/zip";
        try
        {
            using (BookEdit be = new BookEdit { Book_Id = gpb.Book_Id })
            {
                be.Show();
                // The book's file is packed, then OK saves the book.
                Call(be, "tsbArchive_Click", null, EventArgs.Empty);
                Call(be, "btnOK_Click", null, EventArgs.Empty);
            }
        }
        finally
        {
            s.bRar = rar; s.bZip = zip; s.strZipPath = zipPath;
        }
        Load();
        // The archive is expected next to the pdf under the same base name, with the book's
        // Location pointing at it.
        Assert.Equal(Path.Combine(dir, "book.zip"), new GetParametersBook(gpb.Book_Id).Location);
        Assert.True(File.Exists(Path.Combine(dir, "book.zip")));
    }
}
