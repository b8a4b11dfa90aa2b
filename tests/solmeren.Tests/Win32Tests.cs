/*
 * Calls the program's Windows wrappers directly on files in a temporary folder. It covers copying
 * through CopyFileExtended: a plain copy with progress reports, a refused overwrite and a copy
 * cancelled by its callback. It also covers disk listing with LogicalDrives.LoadInfo and building
 * ExplorerTree nodes without showing a window. The tree tests swap the static Program.drives or
 * Program.ds and restore them in finally. A failed copy can show a message box, so
 * CloseMessageBoxes closes open forms while that box's loop runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using solmeren;
using solmeren.Controls;
using Xunit;

// The program's Windows calls: copying with progress, the disks of this computer, shell icons.
public class Win32Tests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "solmeren-win32-" + Guid.NewGuid().ToString("N"));

    public Win32Tests()
    {
        Directory.CreateDirectory(dir);
    }

    public void Dispose()
    {
        Directory.Delete(dir, true);
    }

    string NewFile(string name, int size)
    {
        string path = Path.Combine(dir, name);
        byte[] data = new byte[size];
        // Seeding with the size makes the content repeatable for each length.
        new Random(size).NextBytes(data);
        File.WriteAllBytes(path, data);
        return path;
    }

    // Closes the message box a failed copy shows, as a user would.
    static Timer CloseMessageBoxes()
    {
        // A Windows Forms timer ticks only while a message loop runs, such as the one inside a
        // modal message box.
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // Every open form is closed, not only message boxes.
            foreach (Form f in new ArrayList(Application.OpenForms))
                f.Close();
        };
        timer.Start();
        return timer;
    }

    [Fact]
    public void CopyFileCopiesAndReportsProgress()
    {
        string source = NewFile("book.pdf", 300000);
        string target = Path.Combine(dir, "copy.pdf");
        List<long> done = new List<long>();
        bool complete = false;

        // Each progress call checks the reported total and records the bytes moved so far;
        // Continue lets the copy go on.
        CopyFileExtended.CopyFile(new FileInfo(source), new FileInfo(target), CopyFileOptions.None,
            (src, dst, state, total, transferred) => { done.Add(transferred); Assert.Equal(300000, total); return CopyFileCallbackAction.Continue; },
            ref complete);

        Assert.True(complete);
        Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(target));
        Assert.True(done.Count > 1);
        // The last report covers the whole file.
        Assert.Equal(300000, done[done.Count - 1]);
    }

    [Fact]
    public void CopyFileLeavesAnExistingTargetAloneWhenAskedTo()
    {
        string source = NewFile("book.pdf", 1000);
        string target = NewFile("old.pdf", 10);
        // complete starts true, so reading false afterwards proves the call set it.
        bool complete = true;

        using (CloseMessageBoxes())
            CopyFileExtended.CopyFile(new FileInfo(source), new FileInfo(target), CopyFileOptions.FailIfDestinationExists, ref complete);

        Assert.False(complete);
        // The existing 10-byte target is unchanged.
        Assert.Equal(10, new FileInfo(target).Length);
    }

    [Fact]
    public void CopyFileCancelledByTheCallbackLeavesNoTarget()
    {
        string source = NewFile("book.pdf", 300000);
        string target = Path.Combine(dir, "copy.pdf");
        bool complete = true;

        using (CloseMessageBoxes())
            CopyFileExtended.CopyFile(new FileInfo(source), new FileInfo(target), CopyFileOptions.None,
                (src, dst, state, total, transferred) => transferred > 0 ? CopyFileCallbackAction.Cancel : CopyFileCallbackAction.Continue,
                ref complete);

        Assert.False(complete);
        Assert.False(File.Exists(target));
    }

    [Fact]
    public void LoadInfoListsTheRootDiskTheSameEachTime()
    {
        List<LogicalDrives> drives = new List<LogicalDrives>();
        LogicalDrives.LoadInfo(ref drives);
        List<LogicalDrives> again = new List<LogicalDrives>();
        LogicalDrives.LoadInfo(ref again);

        // Letter is compared with the path root, such as "C:\" with its backslash.
        string rootPath = Path.GetPathRoot(Path.GetTempPath());
        LogicalDrives root = drives.Find(d => d.Letter == rootPath);
        Assert.NotNull(root);
        // Enum.Parse throws, failing the test, unless DriveType names an IconSet member, ignoring
        // case.
        Enum.Parse(typeof(ExplorerTree.IconSet), root.DriveType, true);
        Assert.NotEqual("", root.Serial);
        // The serial must be the same across two separate loads.
        Assert.Equal(root.Serial, again.Find(d => d.Letter == rootPath).Serial);
        Assert.StartsWith(root.Letter, root.ToString());
    }

    [Fact]
    public void DesktopIconGoesIntoAnImageList()
    {
        ImageList list = new ImageList();

        list.Images.Add(ExplorerTree.GetDesktopIcon(ExplorerTree.IconSet.Fixed));

        Assert.Equal(1, list.Images.Count);
        // An ImageList scales images to its ImageSize, which defaults to 16×16.
        Assert.Equal(new Size(16, 16), list.Images[0].Size);
    }

    static void Expand(TreeViewWithPaint tree, TreeNode node)
    {
        // The expand handler is called directly with an uncancelled Expand event, with no UI
        // shown.
        TreeViewCancelEventArgs e = new TreeViewCancelEventArgs(node, false, TreeViewAction.Expand);
        ExplorerTree.BeforeExpand(ref tree, ref e);
    }

    [Fact]
    public void TheOnlyDriveAttachedIsAddedAndAfterItsExpandUpdatedWithItsFreeSpace()
    {
        // Program.drives is static; the saved list is put back in finally.
        List<LogicalDrives> saved = Program.drives;
        LogicalDrives.LoadInfo(ref Program.drives);
        LogicalDrives root = Program.drives.Find(d => d.Letter == Path.GetPathRoot(Path.GetTempPath()));
        Program.drives = new List<LogicalDrives> { root };
        TreeViewWithPaint tree = new TreeViewWithPaint { ImageList = new ImageList() };
        // This builds the "My Computer" node looked up below.
        ExplorerTree.CreateRootNodes(ref tree);
        try
        {
            ExplorerTree.AddNewDriveNode(ref tree, root);
            TreeNode node = tree.Nodes["My Computer"].Nodes[root.Letter];
            Expand(tree, node);
            // An expanded drive node holds a DirInfo until UpdateDriveNode replaces it.
            Assert.IsType<DirInfo>(node.Tag);

            ExplorerTree.UpdateDriveNode(ref tree, root);

            Assert.Same(root, node.Tag);
            Assert.Equal(root.ToString(), node.Text);
        }
        finally
        {
            Program.drives = saved;
        }
    }

    // The catalogue's Location branch: each recorded drive lists the folders of its own books.
    [Fact]
    public void ALocationDriveListsItsOwnFoldersAndAFolderWithBracketsItsFiles()
    {
        DataSet1 saved = Program.ds;
        Program.ds = new DataSet1();
        try
        {
            // Each row gives a drive id, name, type and a book's relative location; the first
            // folder name contains brackets.
            string[,] drives = { { "1", "Data", "Fixed", @"Notes (1.0)\a.pdf" }, { "2", "Disc", "CDRom", @"Poems\b.pdf" } };
            for (int i = 0; i < 2; i++)
            {
                Program.ds.Drives.Rows.Add(int.Parse(drives[i, 0]), drives[i, 1], "", drives[i, 2]);
                Program.ds.DriveHistory.Rows.Add(int.Parse(drives[i, 0]));
                Program.ds.LocationHistory.Rows.Add(drives[i, 3]);
                DataSet1.BooksRow book = Program.ds.Books.NewBooksRow();
                book.Drive_Id = int.Parse(drives[i, 0]);
                book.Location = drives[i, 3];
                Program.ds.Books.AddBooksRow(book);
            }
            TreeViewWithPaint tree = new TreeViewWithPaint { ImageList = new ImageList() };
            TreeNode location = tree.Nodes.Add("Location", "Location");
            Expand(tree, location);
            // The Fixed drive named "Data" appears under the key "HDD : Data".
            TreeNode data = location.Nodes["HDD : Data"];
            Expand(tree, data);

            // Only the folder of drive 1's own book is listed; "Poems" belongs to drive 2.
            Assert.Equal(new[] { "Notes (1.0)" }, data.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Expand(tree, data.Nodes[0]);
            Assert.Equal(new[] { "a.pdf" }, data.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        }
        finally
        {
            Program.ds = saved;
        }
    }
}
