/*
 * Exercises the forms that act on marked books, plus the catalogue copy and statistics forms, each
 * against a fresh Access catalogue. The constructor points Program.strFile at a new file in its
 * own temp folder, creates the empty base and loads every table into Program.ds; Dispose puts back
 * the synchronization context and removes the folder. Tests add genres and books through the
 * program's own classes and drive forms by setting private controls and invoking their handlers
 * through reflection. They then reload from the file, so the assertions see what was saved rather
 * than what sits in memory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using solmeren;
using Xunit;

/// <summary>
/// xUnit builds a new instance for every test, so each test runs on its own catalogue file and temp
/// folder.
/// </summary>
public class MarkedTests : IDisposable
{
    readonly string dir;
    /// <summary>
    /// Captured at construction so Dispose can restore whatever context the test runner had.
    /// </summary>
    readonly SynchronizationContext oldContext = SynchronizationContext.Current;

    public MarkedTests()
    {
        // The forms' background workers report back through the window's message loop.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        // A GUID in the folder name keeps one run's catalogue apart from any other's.
        dir = Path.Combine(Path.GetTempPath(), "marked-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // Program.strFile is global state read by the adapters and forms, so it must be set before
        // the base is created and the tables are read.
        Program.strFile = Path.Combine(dir, "catalogue.mdb");
        CreateNewBase.Create(Program.strFile);
        Reload();
    }

    public void Dispose()
    {
        SynchronizationContext.SetSynchronizationContext(oldContext);
        // An IOException, such as one from a catalogue file still held open, is swallowed so
        // cleanup never fails a test; the folder is then left behind.
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }

    /// <summary>
    /// Refills Program.ds from the catalogue file; AccessAllTables takes a status label by
    /// reference, so a throwaway label is passed.
    /// </summary>
    static void Reload()
    {
        ToolStripStatusLabel label = new ToolStripStatusLabel();
        BaseAccess.AccessAllTables(ACCESS.READ, ref label);
    }

    /// <summary>
    /// Saves the genre at once through the adapter and returns its key read back from the row after
    /// Update, which relies on the adapter writing the new Gen_Id into the row.
    /// </summary>
    static int AddGenre(string name)
    {
        DataRow row = Program.ds.Genre.NewRow();
        row["Name"] = name;
        row["Parent_Id"] = 0;
        Program.ds.Genre.Rows.Add(row);
        new GenreDataTableAdapter(Program.strFile).Update(Program.ds.Genre);
        return Convert.ToInt32(row["Gen_Id"]);
    }

    // A book as the program adds one; with a file name its file is made in the temp folder.
    int AddBook(string title, string file = null, int genre = 0)
    {
        // An id of 0 gives an empty book; after ModifyBook saves it, Book_Id is the key the tests
        // look it up by.
        GetParametersBook gpb = new GetParametersBook(0);
        gpb.Title = title;
        gpb.Gen_Id = genre;
        if (file != null)
        {
            gpb.Location = Path.Combine(dir, file);
            // The file holds the title as its text, so copies can later be checked by content.
            File.WriteAllText(gpb.Location, title);
        }
        gpb.ModifyBook();
        return gpb.Book_Id;
    }

    /// <summary>
    /// Builds the selection list the forms read, with every entry checked.
    /// </summary>
    static List<SelectedBooks> Marked(params int[] ids)
    {
        List<SelectedBooks> list = new List<SelectedBooks>();
        foreach (int id in ids)
            list.Add(new SelectedBooks { Book_Id = id, Checked = true });
        return list;
    }

    /// <summary>
    /// Reads a private instance field by name; with a misspelt name GetField returns null and the
    /// call fails with a NullReferenceException.
    /// </summary>
    static T Field<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>
    /// Invokes a private event handler with a null sender and empty event args, as a click would,
    /// so the handler must not rely on its sender.
    /// </summary>
    static void Call(object form, string handler)
    {
        form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
    }

    // Runs the window's message loop until the copy has finished (the start button comes back).
    static void WaitForCopy(CopyMarkedBooks f)
    {
        // Gives up after 30 seconds so a copy that never finishes cannot hang the run; the file
        // assertions then fail instead. The do-while pumps messages at least once.
        DateTime end = DateTime.Now.AddSeconds(30);
        do
            Application.DoEvents();
        while (!Field<Button>(f, "btnStart").Enabled && DateTime.Now < end);
    }

    [Fact]
    public void SetParameters_ReachTheFileForEveryMarkedBook()
    {
        int genre = AddGenre("Poetry");
        int a = AddBook("A"), b = AddBook("B"), c = AddBook("C");
        // The form is shown before its controls are set, so its load has run and the controls are
        // live when the test fills them.
        using (SetMarkedBooksParameters f = new SetMarkedBooksParameters())
        {
            f.selectedbooks = Marked(a, b);
            f.Show();
            Field<CheckBox>(f, "chbGenre").Checked = true;
            Field<ComboBox>(f, "cmbGenre").SelectedValue = genre;
            Field<CheckBox>(f, "chbLanguage").Checked = true;
            Field<TextBox>(f, "txtLanguage").Text = "Russian";
            Call(f, "btnOK_Click");
        }
        // Reads back from the file, so the checks cover what the form saved rather than rows it
        // changed in memory.
        Reload();
        foreach (int id in new[] { a, b })
        {
            Assert.Equal(genre, Program.ds.Books.FindByBook_Id(id)["Gen_Id"]);
            Assert.Equal("Russian", Program.ds.Books.FindByBook_Id(id)["Language"]);
        }
        // c was added with genre 0 and never marked: its Gen_Id is still DBNull, so the form left
        // it alone.
        Assert.Equal(DBNull.Value, Program.ds.Books.FindByBook_Id(c)["Gen_Id"]);
    }

    [Fact]
    public void SetParameters_UncheckedFieldsStayAsTheyWere()
    {
        int genre = AddGenre("Prose");
        // a starts in the Prose genre; only the language box is checked below.
        int a = AddBook("A", null, genre);
        using (SetMarkedBooksParameters f = new SetMarkedBooksParameters())
        {
            f.selectedbooks = Marked(a);
            f.Show();
            Field<CheckBox>(f, "chbLanguage").Checked = true;
            Field<TextBox>(f, "txtLanguage").Text = "English";
            Call(f, "btnOK_Click");
        }
        Reload();
        Assert.Equal(genre, Program.ds.Books.FindByBook_Id(a)["Gen_Id"]);
    }

    [Fact]
    public void CopyMarkedBooks_CopiesBothFilesThenMoveUpdatesLocation()
    {
        // Both books point at files in the temp folder whose text is their title.
        int a = AddBook("A", "a.pdf"), b = AddBook("B", "b.pdf");
        string target = Path.Combine(dir, "target");
        using (CopyMarkedBooks f = new CopyMarkedBooks())
        {
            f.selectedbooks = Marked(a, b);
            f.Show();
            Field<TextBox>(f, "txtDest").Text = target;
            // The target folder does not exist yet; this box makes the copy create it.
            Field<CheckBox>(f, "chbCreateDir").Checked = true;
            Call(f, "btnStart_Click");
            WaitForCopy(f);
        }
        Assert.Equal("A", File.ReadAllText(Path.Combine(target, "a.pdf")));
        Assert.Equal("B", File.ReadAllText(Path.Combine(target, "b.pdf")));
        // Copy is the default mode, so the source file stays where it was.
        Assert.True(File.Exists(Path.Combine(dir, "a.pdf")));

        string moved = Path.Combine(dir, "moved");
        Directory.CreateDirectory(moved);
        using (CopyMarkedBooks f = new CopyMarkedBooks())
        {
            f.selectedbooks = Marked(a);
            f.Show();
            Field<TextBox>(f, "txtDest").Text = moved;
            // Move mode, this time for book a only.
            Field<RadioButton>(f, "rbMove").Checked = true;
            Call(f, "btnStart_Click");
            WaitForCopy(f);
        }
        Assert.False(File.Exists(Path.Combine(dir, "a.pdf")));
        Reload();
        // Reload picks up the Location the move wrote; b was not marked this time and keeps its
        // old path.
        Assert.Equal(Path.Combine(moved, "a.pdf"), new GetParametersBook(a).Location);
        Assert.Equal(Path.Combine(dir, "b.pdf"), new GetParametersBook(b).Location);
    }

    [Fact]
    public void CopyMarkedBooks_MoveIntoItsOwnFolderKeepsTheFile()
    {
        int a = AddBook("A", "a.pdf");
        using (CopyMarkedBooks f = new CopyMarkedBooks())
        {
            f.selectedbooks = Marked(a);
            f.Show();
            // The destination is the folder the file is already in, so source and target paths are
            // the same.
            Field<TextBox>(f, "txtDest").Text = dir;
            Field<RadioButton>(f, "rbMove").Checked = true;
            Call(f, "btnStart_Click");
            WaitForCopy(f);
        }
        // The file must survive with its content and its stored Location unchanged.
        Assert.Equal("A", File.ReadAllText(Path.Combine(dir, "a.pdf")));
        Assert.Equal(Path.Combine(dir, "a.pdf"), new GetParametersBook(a).Location);
    }

    [Fact]
    public void CopyFileForm_CopiesTheCatalogueWhole()
    {
        AddBook("A");
        string backup = Path.Combine(dir, "catalogue_backup.mdb");
        // ShowDialog returns only once the copy form has closed.
        using (CopyFileForm f = new CopyFileForm(Program.strFile, backup))
            Assert.Equal(DialogResult.OK, f.ShowDialog());
        // Byte-for-byte equality with the live catalogue, which now holds book A.
        Assert.Equal(File.ReadAllBytes(Program.strFile), File.ReadAllBytes(backup));
    }

    [Fact]
    public void GenreStatistics_CountEachGenresBooks()
    {
        // Drama gets no books and D gets no genre; neither appears, so two rows are expected:
        // Poetry with 2 and Prose with 1.
        int poetry = AddGenre("Poetry"), prose = AddGenre("Prose");
        AddGenre("Drama");
        AddBook("A", null, poetry);
        AddBook("B", null, prose);
        AddBook("C", null, poetry);
        AddBook("D");
        // The list is read without showing the form, so it must already be filled once the
        // constructor returns.
        using (StatisticsForm f = new StatisticsForm(StatisticsForm.Grouping.Genre))
        {
            ListView lv = Field<ListView>(f, "lvStat");
            Assert.Equal(2, lv.Items.Count);
            Assert.Equal(new[] { "Poetry", "2" }, new[] { lv.Items[0].Text, lv.Items[0].SubItems[1].Text });
            Assert.Equal(new[] { "Prose", "1" }, new[] { lv.Items[1].Text, lv.Items[1].SubItems[1].Text });
        }
    }

    [Fact]
    public void PublishedDateStatistics_GroupByYear()
    {
        int a = AddBook("A"), b = AddBook("B");
        // The dates change in memory only and are never saved, so this passes only if the form
        // counts from Program.ds.
        Program.ds.Books.FindByBook_Id(a)["Date"] = new DateTime(2001, 3, 1);
        Program.ds.Books.FindByBook_Id(b)["Date"] = new DateTime(2001, 9, 1);
        using (StatisticsForm f = new StatisticsForm(StatisticsForm.Grouping.PublishedDate))
        {
            ListView lv = Field<ListView>(f, "lvStat");
            // March and September 2001 fall into one year group, giving one row with a count of 2.
            Assert.Equal(1, lv.Items.Count);
            Assert.Equal(new[] { "2001", "2" }, new[] { lv.Items[0].Text, lv.Items[0].SubItems[1].Text });
        }
    }

    [Fact]
    public void FullReport_ListsEveryMarkedBook()
    {
        int genre = AddGenre("Poetry");
        int a = AddBook("First title", null, genre), b = AddBook("Second title"), c = AddBook("Unmarked");
        using (FullReportsForm f = new FullReportsForm())
        {
            f.selectedbooks = Marked(a, b);
            // BuildReport is called directly, so the report text is checked without displaying the
            // form.
            string report = f.BuildReport();
            Assert.Contains("First title", report);
            Assert.Contains("Second title", report);
            Assert.Contains("Poetry", report);
            Assert.DoesNotContain("Unmarked", report);
            // A book with no genre gets no genre line.
            Assert.DoesNotContain(GetParametersBook.NoValue, report);
        }
    }
}
