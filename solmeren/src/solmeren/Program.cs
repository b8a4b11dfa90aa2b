/*
 * Application entry point plus static state and helpers shared across forms: the database file
 * name, typed dataset, queue, serialization helper, drive list and saved TreeView nodes. Main sets
 * the file name, creates the queue and drive list, shows a splash, applies the configured culture
 * and then runs MainForm until it closes. The helpers save and restore TreeView expansion through
 * alnodes, load images without holding file handles, filter metadata columns and add a root genre
 * to older databases. Win32 functions from user32.dll are declared for scrolling, messaging and
 * icon cleanup.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Drawing;
using System.Collections;

namespace solmeren
{
    internal static class Program
    {
        /// <summary>
        /// Win32 edit-control message that scrolls a text box by lines, for use with SendMessage.
        /// </summary>
        public const int EM_LINESCROLL = 0xB6;
        public static string strFile;
        public static DataSet1 ds = new DataSet1();
        public static DataTable tbl;
        public static Hashtable hUseLib;
        public static bool flagLoad = false;
        public static QueueList qQueue;
        public static SerializationOperation serializationOperation = new SerializationOperation();


        // Получить состояние TreeView
        public static ArrayList alnodes = new ArrayList(); // Запомненные рабочие узлы
        public static List<LogicalDrives> drives;

        [DllImport("user32.dll")]
        public static extern int SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw);

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool CharToOem(string lpszSrc, StringBuilder lpszDst);

        [DllImport("user32.dll")]
        static extern bool DestroyIcon(IntPtr hIcon);

        // Загрузить состояние TreeView рекурсия
        public static void LoadStateTreeViewRecursia(TreeNode tnodes)
        {
            // Nodes are matched by Name, not by reference, so expansion saved from an earlier tree
            // can be restored after it is rebuilt; SaveStateTreeViewRecursia must fill alnodes
            // first. Collapse then Expand leaves each matching node expanded. The recursion covers
            // descendants of tnodes but not tnodes itself.
            foreach (TreeNode node in tnodes.Nodes)
            {
                foreach (TreeNode anode in alnodes)
                {
                    if (anode.Name == node.Name)
                    {
                        node.Collapse();
                        node.Expand();
                    }
                }
                LoadStateTreeViewRecursia(node);
            }
        }

        // Сохранить состояние TreeView рекурсия
        public static void SaveStateTreeViewRecursia(TreeNode tnodes)
        {
            foreach (TreeNode node in tnodes.Nodes)
            {
                // Only expanded nodes are recorded, and alnodes is appended to rather than reset,
                // so earlier entries remain.
                if (node.IsExpanded)
                    alnodes.Add(node);
                SaveStateTreeViewRecursia(node);
            }
        }

        // Конвертация из Bitmap в Icon
        public static System.Drawing.Icon BitmapToIcon(Image i)
        {
            // The using block disposes the passed image itself, since bmp1 is the same object, so
            // callers must not use it afterwards; a non-Bitmap image makes the cast throw.
            using (Bitmap bmp1 = (Bitmap)i)
            {
                IntPtr Hicon = bmp1.GetHicon();
                // Icon.FromHandle does not own the handle: a clone stays valid once it is destroyed.
                Icon icon = (Icon)Icon.FromHandle(Hicon).Clone();
                DestroyIcon(Hicon);
                return icon;
            }
        }

        public static Image ImageToMemory(String path)
        {
            Image image = null;
            byte[] bytes1 = null;
            // An empty or nonexistent path returns null without reading anything.
            if (!String.IsNullOrEmpty(path) && File.Exists(path))
            {
                using (MemoryStream ms1 = new MemoryStream())
                {
                    try
                    {
                        // Image.FromFile keeps the file locked while the image lives, so its
                        // contents are copied into memory in the original format and the
                        // file-backed image is disposed at once.
                        using (Image img1 = Image.FromFile(path))
                        {
                            img1.Save(ms1, img1.RawFormat);
                            img1.Dispose();
                        }
                        bytes1 = ms1.ToArray();
                    }
                    catch
                    {
                        // Any failure while loading or re-encoding returns null.
                        return null;
                    }
                    finally
                    {
                        ms1.Close();
                    }
                }
                // The stream stays open: GDI+ reads from it for as long as the image lives.
                MemoryStream ms2 = new MemoryStream(bytes1);
                try
                {
                    image = Image.FromStream(ms2);
                }
                catch
                {
                    return null;
                }
            }
            return image;
        }

        // Колонки которые игнорируются при создании метаданных
        public static bool IgnoreColumn(string columnName)
        {
            bool returnValue = false;
            string[] igColumns = new string[] {"Book_Id","Pub_Id","Cover_Id","File_Id","Gen_Id","Ser_Id",
                                       "Type_Id","Sources","Type_Id","Drive_Front","Drive_Back","Type_File",
                                       "Drive_Id","Prefix_Id"};
            // Comparison is exact and case-sensitive; the method returns true when the name
            // appears anywhere in the list.
            foreach (string igColumn in igColumns)
            {
                if (igColumn == columnName)
                    returnValue = true;
            }
            return returnValue;
        }

        // Конвертация Базы до версии 0.3.2.0
        public static void ConvertDataBase()
        {
            // Runs only when no genre named Genres exists, so calling it again changes nothing.
            DataRow[] findRow = ds.Genre.Select("Name = 'Genres'");
            if (findRow.Length == 0)
            {
                DataRow rowGroup = ds.Genre.NewRow();
                rowGroup["Name"] = "Genres";
                rowGroup["Parent_Id"] = -1;
                ds.Genre.Rows.Add(rowGroup);
                // The new row is passed to BaseAccess.AccessGenreRow before Genre_IDENTITY is
                // read; that value replaces the first column, and AcceptChanges then marks the row
                // unchanged.
                BaseAccess.AccessGenreRow(rowGroup);
                int genreId = BaseAccess.Genre_IDENTITY;
                rowGroup[0] = genreId;
                rowGroup.AcceptChanges();
                // Former top-level genres, with Parent_Id 0, are moved under the new root and each
                // is passed to AccessGenreRow.
                DataRow[] findRows = ds.Genre.Select("Parent_Id = 0");
                foreach (DataRow row in findRows)
                {
                    row["Parent_Id"] = genreId;
                    BaseAccess.AccessGenreRow(row);
                }
            }
        }

        // Точка входа.
        [STAThread]
        [LoaderOptimization(LoaderOptimization.SingleDomain)]
        static void Main()
        {
            // Visual style and text-rendering settings must be applied before any form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.DoEvents();
            strFile = "solmeren1.mdb";
            qQueue = new QueueList();
            drives = new List<LogicalDrives>();
            Splash.ShowSplash(900);
            // The culture is set before MainForm is constructed, so the form is built under the
            // configured language.
            System.Threading.Thread.CurrentThread.CurrentUICulture = solmeren.Properties.Settings.Default.language;
            System.Threading.Thread.CurrentThread.CurrentCulture = solmeren.Properties.Settings.Default.language;
            // Blocks until the main form closes.
            Application.Run(new MainForm());
        }
    }
}
