/*
 * Runs the two scan windows against a new catalogue file made in a temporary folder for each test.
 * The constructor creates that file, loads it into the static Program.ds and points the saved scan
 * path at the "found" subfolder. Each test adds rows with AddBook and files with NewFile, then
 * drives the window through RunScan or its button. Afterwards it calls Reload and reads the stored
 * paths back through GetParametersBook. Program.ds, Program.strFile and the settings are shared
 * statics, so each test instance sets them again before it runs.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using solmeren;
using solmeren.Scan;
using Xunit;

// Books > Rescan (Scan) and Books > Add from folder (FolderScan), run as the user runs them.
public class ScanTests : IDisposable
{
    /// <summary>
    /// A new GUID per test instance keeps tests from sharing files; Dispose deletes the whole tree.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "solmeren-scan-" + Guid.NewGuid().ToString("N"));
    readonly string folder;
    ToolStripStatusLabel label = new ToolStripStatusLabel();

    public ScanTests()
    {
        folder = Path.Combine(dir, "found");
        Directory.CreateDirectory(folder);
        // Program.strFile is set before Create and Reload so both, and the scan windows, use this
        // test's file.
        Program.strFile = Path.Combine(dir, "books.mdb");
        CreateNewBase.Create(Program.strFile);
        Reload();
        // The scan assertions below expect files to be found in this folder.
        solmeren.Properties.Settings.Default.strFBDPathScan = folder;
    }

    public void Dispose()
    {
        // Program.ds is static and outlives the test, so its rows are cleared before the folder
        // goes.
        Program.ds.Clear();
        Directory.Delete(dir, true);
    }

    // Reads the catalogue file again into a fresh set.
    void Reload()
    {
        // A fresh set means that after a scan only what reached the file is seen, not rows left in
        // memory.
        Program.ds = new DataSet1();
        BaseAccess.AccessAllTables(ACCESS.READ, ref label);
    }

    void AddBook(string title, string location, string front)
    {
        DataSet1.BooksRow row = Program.ds.Books.NewBooksRow();
        row.Title = title;
        row.Location = location;
        row.Front = front;
        Program.ds.Books.AddBooksRow(row);
        // The row is saved to the file at once, so a later Reload still finds it.
        new BooksDataTableAdapter(Program.strFile).Update(Program.ds.Books);
    }

    string NewFile(string name)
    {
        string path = Path.Combine(folder, name);
        // This creates parent folders, so names such as sub\deeper.pdf work.
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        // Each file holds its own name, so its length follows from the name: "first book.pdf" is
        // 14 bytes.
        File.WriteAllText(path, name);
        return path;
    }

    static void Check(Form form, string name, bool value)
    {
        ((CheckBox)form.Controls.Find(name, true)[0]).Checked = value;
    }

    // Shows the window, clicks its scan button once shown and closes the summary when it comes:
    // returns the summary's text (null if none came within 30 s).
    static string RunScan(Form form)
    {
        string message = null;
        int ticks = 0;
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // OpenForms is copied first because closing a form changes it during the loop.
            foreach (Form f in new ArrayList(Application.OpenForms))
            {
                if (f is ScanMessage)
                {
                    message = ((ScanMessage)f).txtMessage.Text;
                    f.Close();
                }
            }
            // 300 ticks of 100 ms gives the 30 s limit; closing the main form ends its ShowDialog.
            if (message != null || ++ticks > 300)
            {
                timer.Stop();
                form.Close();
            }
        };
        // The click waits for Shown so the window exists and the message loop that fires the timer
        // is running.
        form.Shown += (s, e) =>
        {
            ((Button)form.Controls.Find("btnScan", true)[0]).PerformClick();
            timer.Start();
        };
        form.ShowDialog();
        timer.Dispose();
        return message;
    }

    [Fact]
    public void RescanFindsAMovedBookAndItsCover()
    {
        string old = Path.Combine(dir, "old");
        // The recorded files sit under "old", which is never created, so the scan must find them
        // by name in the scan folder.
        AddBook("Moved", Path.Combine(old, "moved.pdf"), Path.Combine(old, "moved.jpg"));
        string book = NewFile("moved.pdf");
        string cover = NewFile("moved.jpg");
        // stray.txt is the one file the summary must list as ignored.
        NewFile("stray.txt");

        string message;
        using (Scan scan = new Scan())
        {
            Check(scan, "chbFindImages", true);
            Check(scan, "chbSaveResult", true);
            message = RunScan(scan);
        }

        Assert.Contains(string.Format(StringResources.Scan_found, 1, 1, 0), message);
        Assert.Contains(StringResources.Scan_ignore + " (1):", message);
        Assert.Contains("stray.txt", message);
        Reload();
        // Only one book row exists, so Rows[0] is the moved book.
        GetParametersBook gpb = new GetParametersBook(((DataSet1.BooksRow)Program.ds.Books.Rows[0]).Book_Id);
        Assert.Equal(book, gpb.Location);
        Assert.Equal(cover, gpb.Front_cover);
    }

    [Fact]
    public void FolderScanAddsTheNewBookFilesOnly()
    {
        string held = NewFile("held.pdf");
        // held.pdf is already recorded at its real path, so it must not be added twice.
        AddBook("Held", held, "");
        string first = NewFile("first book.pdf");
        string second = NewFile("second.chm");
        NewFile("notes.txt");
        // Without chbIncludeSubDirectory, files in sub are left out.
        NewFile(Path.Combine("sub", "deeper.pdf"));

        string message;
        using (FolderScan scan = new FolderScan())
            message = RunScan(scan);

        // The expected 2 are "first book.pdf" and "second.chm"; notes.txt, the held book and
        // sub\deeper.pdf are not added.
        Assert.StartsWith(StringResources.FolderScan_found + "2", message);
        Reload();
        // The 3 rows are Held plus the two added.
        Assert.Equal(3, Program.ds.Books.Count);
        // Titles are file names without their extension; sorting by Title puts "first book" before
        // "second" in added[0].
        DataRow[] added = Program.ds.Books.Select("Title = 'first book' OR Title = 'second'", "Title");
        Assert.Equal(2, added.Length);
        GetParametersBook gpb = new GetParametersBook((int)added[0]["Book_Id"]);
        Assert.Equal(first, gpb.Location);
        // Size_nature holds the byte length as text: "14" for this file.
        Assert.Equal(new FileInfo(first).Length.ToString(), gpb.Size_nature);
        Assert.Equal(second, new GetParametersBook((int)added[1]["Book_Id"]).Location);
    }

    [Fact]
    public void FolderScanLooksIntoSubfoldersWhenAsked()
    {
        string deeper = NewFile(Path.Combine("sub", "deeper.pdf"));

        using (FolderScan scan = new FolderScan())
        {
            Check(scan, "chbIncludeSubDirectory", true);
            RunScan(scan);
        }

        Reload();
        // The subfolder file is the only row added.
        Assert.Equal(deeper, new GetParametersBook(((DataSet1.BooksRow)Program.ds.Books.Rows[0]).Book_Id).Location);
    }

    [Fact]
    public void StartRightAfterStopWaitsUntilTheStoppedScanHasEnded()
    {
        NewFile("stray.txt");
        using (Scan scan = new Scan())
        using (Timer summary = new Timer { Interval = 100 })
        {
            // A run that ended just before the Stop still shows its summary, closed here as a user would.
            summary.Tick += (s, e) =>
            {
                foreach (Form f in new ArrayList(Application.OpenForms))
                    if (f is ScanMessage)
                        f.Close();
            };
            summary.Start();
            // Show, not ShowDialog, keeps control in the test, which pumps messages itself with
            // DoEvents.
            scan.Show();
            Button button = (Button)scan.Controls.Find("btnScan", true)[0];
            button.PerformClick();   // Start
            button.PerformClick();   // Stop

            // Start again before the stopped worker has ended
            Assert.Null(Record.Exception(() => button.PerformClick()));
            // This waits up to 30 s (300 × 100 ms), pumping messages so the worker's end can
            // re-enable the button.
            for (int i = 0; i < 300 && !button.Enabled; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            Assert.True(button.Enabled);
            Assert.Equal("Start Scan", button.Text);
        }
    }
}
