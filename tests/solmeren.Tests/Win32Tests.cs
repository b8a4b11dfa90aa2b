using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using solmeren;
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
        new Random(size).NextBytes(data);
        File.WriteAllBytes(path, data);
        return path;
    }

    // Closes the message box a failed copy shows, as a user would.
    static Timer CloseMessageBoxes()
    {
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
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

        CopyFileExtended.CopyFile(new FileInfo(source), new FileInfo(target), CopyFileOptions.None,
            (src, dst, state, total, transferred) => { done.Add(transferred); Assert.Equal(300000, total); return CopyFileCallbackAction.Continue; },
            ref complete);

        Assert.True(complete);
        Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(target));
        Assert.True(done.Count > 1);
        Assert.Equal(300000, done[done.Count - 1]);
    }

    [Fact]
    public void CopyFileLeavesAnExistingTargetAloneWhenAskedTo()
    {
        string source = NewFile("book.pdf", 1000);
        string target = NewFile("old.pdf", 10);
        bool complete = true;

        using (CloseMessageBoxes())
            CopyFileExtended.CopyFile(new FileInfo(source), new FileInfo(target), CopyFileOptions.FailIfDestinationExists, ref complete);

        Assert.False(complete);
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

        string rootPath = Path.GetPathRoot(Path.GetTempPath());
        LogicalDrives root = drives.Find(d => d.Letter == rootPath);
        Assert.NotNull(root);
        Enum.Parse(typeof(ExplorerTree.IconSet), root.DriveType, true);
        Assert.NotEqual("", root.Serial);
        Assert.Equal(root.Serial, again.Find(d => d.Letter == rootPath).Serial);
        Assert.StartsWith(root.Letter, root.ToString());
    }

    [Fact]
    public void DesktopIconGoesIntoAnImageList()
    {
        ImageList list = new ImageList();

        list.Images.Add(ExplorerTree.GetDesktopIcon(ExplorerTree.IconSet.Fixed));

        Assert.Equal(1, list.Images.Count);
        Assert.Equal(new Size(16, 16), list.Images[0].Size);
    }
}
