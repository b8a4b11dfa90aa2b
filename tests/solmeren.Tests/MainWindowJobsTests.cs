/*
 * Runs the main window's commands by invoking MainForm's handlers on a shown MainForm loaded with
 * a three-book catalogue. Forms that the handlers open modally are handled by WinForms timers.
 * WhenOpen acts once on the first matching form; Answer keeps answering message boxes until
 * disposed. Results are read both from the grid's cell tags (Shown) and straight from the file
 * (TitlesInFile), so a test can tell what is displayed from what was written. Dispose disposes the
 * timers and window and replaces Program.ds, because the catalogue, the queue and the tree's icon
 * hash are shared statics.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using solmeren;
using Xunit;

// The main window's jobs through MainForm's own handlers, on a catalogue made in the test.
public class MainWindowJobsTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "solmeren-mainjobs-" + Guid.NewGuid().ToString("N"));
    readonly MainForm mf;

    public MainWindowJobsTests()
    {
        Directory.CreateDirectory(dir);
        string file = Path.Combine(dir, "books.mdb");
        CreateNewBase.Create(file);
        Program.strFile = file;
        // The shared set is cleared before the seed rows go in, so rows left by an earlier test
        // are not written into this file.
        Program.ds.Clear();
        foreach (string[] b in new[] { new[] { "Learning Python", "0596158068", "9780596158064" },
                                       new[] { "Programming Perl", "0596000278", "9780596000271" },
                                       new[] { "Python Cookbook", "0596007973", "9780596007973" } })
        {
            DataSet1.BooksRow row = Program.ds.Books.NewBooksRow();
            row.Title = b[0];
            row.ISBN_10 = b[1];
            row.ISBN_13 = b[2];
            Program.ds.Books.AddBooksRow(row);
        }
        // The books are written first so their ids are real before the link row is made. Larry
        // Wall is linked to Programming Perl only.
        new BooksDataTableAdapter(file).Update(Program.ds.Books);
        DataSet1.AuthorsRow author = Program.ds.Authors.NewAuthorsRow();
        author.Name = "Larry Wall";
        Program.ds.Authors.AddAuthorsRow(author);
        new AuthorsTableAdapter(file).Update(Program.ds.Authors);
        DataSet1.Book_AuthorRow link = Program.ds.Book_Author.NewBook_AuthorRow();
        link.Book_Id = (int)Program.ds.Books.Select("Title = 'Programming Perl'")[0]["Book_Id"];
        link.Author_Id = author.Author_Id;
        Program.ds.Book_Author.AddBook_AuthorRow(link);
        new Book_AuthorTableAdapter(file).Update(Program.ds.Book_Author);
        // The queue is made once and kept for later tests, since Dispose does not reset it.
        if (Program.qQueue == null)
            Program.qQueue = new QueueList(); // as Program.Main makes it
        mf = new MainForm();
        mf.Show();
        // Call picks LoadDataBase because it takes one parameter, the file path.
        Call("LoadDataBase", file);
    }

    public void Dispose()
    {
        // Only WhenOpen timers are in this list; the tests' using blocks dispose the Answer
        // timers.
        foreach (Timer t in timers)
            t.Dispose();
        timers.Clear();
        mf.Dispose();
        // the tree's icon indexes are kept for the one main window a program has
        ExplorerTree.hash.Clear();
        // a new set, so the window's relations and computed columns go with the old one
        Program.ds = new DataSet1();
        Directory.Delete(dir, true);
    }

    object Call(string handler, params object[] args)
    {
        // The handler is found by name and parameter count. With no args, the (sender, EventArgs)
        // pair is expected and mf with EventArgs.Empty is passed. Otherwise the count must equal
        // args, e.g. one for LoadDataBase or two for cmbCriteria_KeyUp.
        MethodInfo m = typeof(MainForm).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            .First(x => x.Name == handler && x.GetParameters().Length == (args.Length == 0 ? 2 : args.Length));
        return m.Invoke(mf, args.Length == 0 ? new object[] { mf, EventArgs.Empty } : args);
    }

    T Field<T>(string name)
    {
        return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(mf);
    }

    // runs act on the first open form that match accepts, from a timer that ticks inside the
    // modal loop the next call starts
    static readonly System.Collections.Generic.List<Timer> timers = new System.Collections.Generic.List<Timer>();
    static Timer WhenOpen(Func<Form, bool> match, Action<Form> act)
    {
        Timer timer = new Timer { Interval = 50 };
        // Kept in the static list so Dispose can stop it even when no matching form ever opened.
        timers.Add(timer);
        timer.Tick += (s, e) =>
        {
            Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
            if (f == null)
                return;
            // The timer stops before act, so act runs once. A modal loop started inside act would
            // otherwise let the timer tick again.
            timer.Stop();
            act(f);
        };
        timer.Start();
        return timer;
    }

    // answers every message box that opens (with that caption, when one is given) with answer
    static Timer Answer(DialogResult answer, string caption = null)
    {
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // The loop walks a copy because answering closes boxes during it. Boxes are recognised
            // by the type name MessageBoxForm, and the timer keeps running, so later boxes are
            // answered too.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                if (f.GetType().Name == "MessageBoxForm" && (caption == null || f.Text == caption))
                    f.DialogResult = answer;
        };
        timer.Start();
        return timer;
    }

    DataGridView Grid { get { return Field<DataGridView>("dgvBook"); } }

    // the book ids the thumbnail grid shows
    int[] Shown()
    {
        // Cells without a Tag hold no book. The ids are sorted, so comparisons ignore grid order.
        return Grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>())
            .Where(c => c.Tag != null).Select(c => Convert.ToInt32(c.Tag)).OrderBy(i => i).ToArray();
    }

    int IdOf(string title)
    {
        // The title goes into a DataTable filter between single quotes, so it must not contain
        // one.
        return (int)Program.ds.Books.Select("Title = '" + title + "'")[0]["Book_Id"];
    }

    static string[] TitlesInFile()
    {
        // A separate connection reads the Books table from the file, so Program.ds plays no part
        // in the result.
        using (var c = System.Data.Common.DbProviderFactories.GetFactory("solmeren.Catalogue").CreateConnection())
        {
            c.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Program.strFile;
            c.Open();
            var cmd = c.CreateCommand();
            cmd.CommandText = "SELECT Title FROM Books";
            using (var r = cmd.ExecuteReader())
                return Enumerable.Range(0, 100).TakeWhile(i => r.Read()).Select(i => r.GetString(0)).OrderBy(x => x).ToArray();
        }
    }

    static T Private<T>(object o, string name)
    {
        // Only non-public fields of the given form are searched.
        return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
    }

    [Fact]
    public void ANewBookFromTheAddButtonIsInTheFileAndInTheThumbnails()
    {
        // Registered before the call, so the timer ticks while the add button's editor is open,
        // types a title and presses OK.
        WhenOpen(f => f is BookEdit, f =>
        {
            Private<TextBox>(f, "txtTitle").Text = "Mono Handbook";
            f.GetType().GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { f, EventArgs.Empty });
        });
        Call("tsbtnAddNewBook_Click");

        Assert.Contains("Mono Handbook", TitlesInFile());
        Assert.Contains(IdOf("Mono Handbook"), Shown());
    }

    [Fact]
    public void TheEditorsNavigationButtonsShowTheBookTheGridMovesTo()
    {
        DataGridView grid = Field<DataGridView>("dgvBook");
        // Row 0, column 1 is made current, and the expected title is that of the book tagged in
        // row 0, column 0.
        grid.CurrentCell = grid.Rows[0].Cells[1];
        string first = (string)Program.ds.Books.FindByBook_Id(Convert.ToInt32(grid.Rows[0].Cells[0].Tag))["Title"];
        string shown = null;
        WhenOpen(f => f is BookEdit, f =>
        {
            BookEdit be = (BookEdit)f;
            be.tsbtnFirst.PerformClick();
            shown = Private<TextBox>(be, "txtTitle").Text;
            f.Close();
        });
        // The double-click opens the editor; its First button is expected to show the book in the
        // grid's first cell.
        Call("dgvBook_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, 0));
        Assert.Equal(first, shown);
    }

    [Fact]
    public void ColumnPropertiesOpenForTheColumnWhoseHeaderWasRightClicked()
    {
        // Unchecking the thumbnail button and then clicking it switches the grid to its column
        // view, where a Title column exists.
        Field<ToolStripButton>("tsbThumbView").Checked = false;
        Call("tsbThumbView_Click");
        // Row -1 gives the header cell's rectangle; the click lands 5 pixels inside it.
        System.Drawing.Rectangle header = Grid.GetCellDisplayRectangle(Grid.Columns["Title"].Index, -1, false);
        // a right-click on the header; Mono may then sort and scroll the grid sideways, and a menu
        // near the screen's edge opens away from the click, so the menu's place shows no column
        MouseEventArgs click = new MouseEventArgs(MouseButtons.Right, 1, header.X + 5, header.Y + 5, 0);
        // OnMouseDown is protected, so it is invoked by reflection to deliver the right-click.
        typeof(DataGridView).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Grid, new object[] { click });
        Grid.ContextMenuStrip.Show(Grid, 1, click.Y);
        Grid.ContextMenuStrip.Close();
        string title = null;
        WhenOpen(f => f is ColumnProperties, f => { title = f.Text; f.Close(); });
        Call("tsmiColumn_Click");
        Assert.Equal(StringResources.ColumnProperties_Text + "Title", title);
    }

    [Fact]
    public void DeletingTheCurrentBookRemovesItFromTheFile()
    {
        // The current cell is the one tagged with the id of Programming Perl.
        Grid.CurrentCell = Grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>())
            .First(c => c.Tag != null && Convert.ToInt32(c.Tag) == IdOf("Programming Perl"));
        using (Answer(DialogResult.OK))
            Call("tsbtnDeleteBook_Click");

        Assert.Equal(new[] { "Learning Python", "Python Cookbook" }, TitlesInFile());
    }

    [Theory]
    [InlineData("titleToolStripMenuItem", "Cookbook", "Python Cookbook")]
    [InlineData("authorToolStripMenuItem", "Wall", "Programming Perl")]
    [InlineData("iSBN10ToolStripMenuItem", "0-596-00", "Programming Perl|Python Cookbook")]
    [InlineData("iSBN13ToolStripMenuItem", "978059615", "Learning Python")]
    // '*' and '%' are text, not wildcards
    [InlineData("titleToolStripMenuItem", "r*h", "")]
    [InlineData("authorToolStripMenuItem", "Wall%", "")]
    public void ASearchShowsOnlyTheMatchingBooks(string mode, string text, string titles)
    {
        // the mode from the search button's menu, then the text typed into the box
        Call(mode + "_Click");
        // The search runs on key up of Return.
        Field<ToolStripComboBox>("cmbCriteria").Text = text;
        Call("cmbCriteria_KeyUp", mf, new KeyEventArgs(Keys.Return));

        // The expected titles are split on '|', mapped to ids and sorted, and an empty string
        // gives no ids. So 0-596-00 must match 0596000278 and 0596007973 despite its hyphens,
        // while 978059615 matches only 9780596158064.
        Assert.Equal(titles.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(IdOf).OrderBy(i => i), Shown());
    }

    [Fact]
    public void ARegularExpressionStillBeingTypedFindsNothingUntilItIsWhole()
    {
        bool regex = solmeren.Properties.Settings.Default.bUseRegex;
        // bUseRegex is restored in finally and never saved, so the stored settings keep their
        // value.
        solmeren.Properties.Settings.Default.bUseRegex = true;
        try
        {
            Call("authorToolStripMenuItem_Click");
            foreach (string text in new[] { "(Wall", "(Wall)" })
            {
                Field<ToolStripComboBox>("cmbCriteria").Text = text;
                // Key L rather than Return, so the search is expected to run as the text is typed.
                // "(Wall" is no whole pattern and shows nothing; "(Wall)" finds Larry Wall's one
                // book.
                Call("cmbCriteria_KeyUp", mf, new KeyEventArgs(Keys.L));
                Assert.Equal(text == "(Wall" ? new int[0] : new[] { IdOf("Programming Perl") }, Shown());
            }
        }
        finally
        {
            solmeren.Properties.Settings.Default.bUseRegex = regex;
        }
    }

    [Fact]
    public void MarkedBooksAreShownAndDeletedFromTheFile()
    {
        Call("titleToolStripMenuItem_Click");
        Field<ToolStripComboBox>("cmbCriteria").Text = "Python";
        Call("cmbCriteria_KeyUp", mf, new KeyEventArgs(Keys.Return));
        // Both Python books are marked; clearing the text with Backspace then shows all three
        // again.
        Call("tsmiselectAllDisplayed_Click");
        Field<ToolStripComboBox>("cmbCriteria").Text = "";
        Call("cmbCriteria_KeyUp", mf, new KeyEventArgs(Keys.Back));
        Assert.Equal(3, Shown().Length);

        // Showing only the marked books lists the two Python titles.
        Call("tsmidisplaySelectedBooks_Click");
        Assert.Equal(new[] { IdOf("Learning Python"), IdOf("Python Cookbook") }.OrderBy(i => i), Shown());

        // an edit of another book that is not written yet stays pending
        DataSet1.BooksRow perl = Program.ds.Books.FindByBook_Id(IdOf("Programming Perl"));
        perl.Title = "Programming Perl, 3rd";
        using (Answer(DialogResult.OK))
            Call("tsmideleteSelectedBooks_Click");
        // Only the marked books left the file. Perl keeps its old title there, and its edit is
        // still Modified in the set, so the delete wrote nothing else.
        Assert.Equal(new[] { "Programming Perl" }, TitlesInFile());
        Assert.Equal(DataRowState.Modified, perl.RowState);
    }

    // each opener of the main window shows its form; the timer closes it again
    [Theory]
    [InlineData("tsbtnManagedGenre_Click", typeof(GenreManaged))]
    [InlineData("tcbtnManagedPubList_Click", typeof(PublishersManaged))]
    [InlineData("tsbtnSeriesList_Click", typeof(SeriesManaged))]
    [InlineData("tsbtnAuthors_Click", typeof(AuthorsManaged))]
    [InlineData("tsmiAddBookFormFolder_Click", typeof(solmeren.Scan.FolderScan))]
    [InlineData("tsmiAddRescanBook_Click", typeof(solmeren.Scan.Scan))]
    [InlineData("queryInternetOptionsToolStripMenuItem_Click", typeof(SearchOptionForm))]
    [InlineData("tsmiabout_Click", typeof(AboutForm))]
    public void TheMainWindowOpensItsForms(string handler, Type form)
    {
        Type opened = null;
        // Any form other than the main window counts as opened, and closing it lets the handler
        // return.
        WhenOpen(f => !(f is MainForm), f => { opened = f.GetType(); f.Close(); });
        Call(handler);
        Assert.Equal(form, opened);
    }

    [Fact]
    public void TheTreesContextMenuOpensTheManagerOfItsBranch()
    {
        TreeView tree = Field<TreeView>("tvMain");
        // The publishers branch under the first node, recognised by its ManagedLists.EType tag and
        // its text.
        tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Tag is ManagedLists.EType && n.Text == "Publishers");
        Type opened = null;
        WhenOpen(f => !(f is MainForm), f => { opened = f.GetType(); f.Close(); });
        Call("tsmiManaged_Click");
        Assert.Equal(typeof(PublishersManaged), opened);
    }

    [Fact]
    public void BackupCopiesTheFileAndCompactionKeepsTheBooks()
    {
        string old = solmeren.Properties.Settings.Default.txtBackup;
        bool oldTime = solmeren.Properties.Settings.Default.fAddTimeBackup;
        // Backups go to the test folder with no time in the name, so the expected file is
        // books_backup.mdb.
        solmeren.Properties.Settings.Default.txtBackup = dir;
        solmeren.Properties.Settings.Default.fAddTimeBackup = false;
        try
        {
            // Every box is answered OK through both the backup and the compaction.
            using (Answer(DialogResult.OK))
            {
                Call("tsmiBackup_Click");
                Call("tsmiCompactRepair_Click");
            }
        }
        finally
        {
            solmeren.Properties.Settings.Default.txtBackup = old;
            solmeren.Properties.Settings.Default.fAddTimeBackup = oldTime;
        }
        Assert.True(File.Exists(Path.Combine(dir, "books_backup.mdb")));
        // After compaction the set and the grid still hold all three books.
        Assert.Equal(3, Program.ds.Books.Count);
        Assert.Equal(3, Shown().Length);
    }

    [Fact]
    public void CancelAtTheBackupsOverwriteQuestionKeepsTheOldBackup()
    {
        string old = solmeren.Properties.Settings.Default.txtBackup;
        bool oldTime = solmeren.Properties.Settings.Default.fAddTimeBackup;
        solmeren.Properties.Settings.Default.txtBackup = dir;
        solmeren.Properties.Settings.Default.fAddTimeBackup = false;
        string backup = Path.Combine(dir, "books_backup.mdb");
        // An existing backup with known content, which must still read "old" afterwards.
        File.WriteAllText(backup, "old");
        try
        {
            // Boxes titled Main_backuptitle get OK and the box with the exception caption gets
            // Cancel; that Cancel is expected to leave the old backup unwritten.
            using (Answer(DialogResult.OK, StringResources.Main_backuptitle))
            using (Answer(DialogResult.Cancel, StringResources.AEM_exception_title))
                Call("tsmiBackup_Click");
        }
        finally
        {
            solmeren.Properties.Settings.Default.txtBackup = old;
            solmeren.Properties.Settings.Default.fAddTimeBackup = oldTime;
        }
        Assert.Equal("old", File.ReadAllText(backup));
    }

    [Fact]
    public void CancelInNewCatalogueKeepsTheOpenCatalogueForTheNextStart()
    {
        string old = solmeren.Properties.Settings.Default.sDatabasepath;
        solmeren.Properties.Settings.Default.sDatabasepath = Program.strFile;
        // Whatever form tsmiNew_Click opens is closed, which cancels the new catalogue.
        WhenOpen(f => !(f is MainForm), f => f.Close());
        Call("tsmiNew_Click");
        // The setting is read before being restored and saved, so the test sees what the handler
        // left behind.
        string saved = solmeren.Properties.Settings.Default.sDatabasepath;
        solmeren.Properties.Settings.Default.sDatabasepath = old;
        solmeren.Properties.Settings.Default.Save();

        Assert.Equal(Path.Combine(dir, "books.mdb"), saved);
        Assert.Equal(3, Shown().Length);
    }

    [Fact]
    public void BooksAddedFromAFolderAreShownWhenTheDialogCloses()
    {
        string folder = Path.Combine(dir, "found");
        Directory.CreateDirectory(folder);
        // The file name without its extension is expected to become the new book's title.
        File.WriteAllText(Path.Combine(folder, "Mono Handbook.pdf"), "pdf");
        WhenOpen(f => f is solmeren.Scan.FolderScan, f =>
        {
            // Fills the folder box and starts the scan; the second timer then closes the scan's
            // message and the folder dialog.
            Private<TextBox>(f, "txtFolder").Text = folder;
            Private<Button>(f, "btnScan").PerformClick();
        });
        WhenOpen(f => f is solmeren.Scan.ScanMessage, f =>
        {
            f.Close();
            // Closing FolderScan ends the modal call, after which the grid is expected to show the
            // new book.
            Application.OpenForms.OfType<solmeren.Scan.FolderScan>().Single().Close();
        });
        Call("tsmiAddBookFormFolder_Click");

        Assert.Contains(IdOf("Mono Handbook"), Shown());
    }

    [Fact]
    public void ExportWritesTheCatalogueAsXml()
    {
        string xml = Path.Combine(dir, "books.xml");
        WhenOpen(f => !(f is MainForm), f =>
        {
            // the dialog's file name box is its only editable combo box
            f.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = xml;
            // The accept button saves to books.xml.
            f.AcceptButton.PerformClick();
        });
        Call("tsbtnXML_Click");

        DataSet1 back = new DataSet1();
        // The file is read into a fresh DataSet1 to count the exported books.
        back.ReadXml(xml);
        Assert.Equal(3, back.Books.Count);
    }

    [Fact]
    public void TheOptionsShowTheTrayIconAndItsDoubleClickBringsTheWindowBack()
    {
        bool old = solmeren.Properties.Settings.Default.bAlwaysShow;
        WhenOpen(f => f is ProgProperties, f =>
        {
            // Setting the box opposite to the stored value forces the icon's visibility to change.
            Private<CheckBox>(f, "chbAlwaysShow").Checked = !old;
            Private<Button>(f, "btnOK").PerformClick();
        });
        Call("optionsToolStripMenuItem_Click");
        Assert.Equal(!old, Field<NotifyIcon>("NotifyIcon").Visible);
        // The setting is restored and saved, but the icon keeps its changed state until the
        // double-click below.
        solmeren.Properties.Settings.Default.bAlwaysShow = old;
        solmeren.Properties.Settings.Default.Save();

        // hidden to the tray, as minimising does with bCloseToTray
        mf.Hide();
        // The double-click is expected to show the window and return the icon's visibility to the
        // stored value.
        Call("NotifyIcon_DoubleClick");
        Assert.True(mf.Visible);
        Assert.Equal(old, Field<NotifyIcon>("NotifyIcon").Visible);
    }
}
