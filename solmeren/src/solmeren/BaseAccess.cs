using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// The catalogue file (an Access database): loading it into Program.ds, writing genre rows,
    /// compacting. Every connection goes through the provider registered in App.config under
    /// "solmeren.Catalogue" (Jet through OleDb on Windows).
    /// </summary>
    public static class BaseAccess
    {
        public const string Provider = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";

        /// <summary>Id that the file gave the genre last added by AccessGenreRow.</summary>
        public static int Genre_IDENTITY;

        public static DbProviderFactory Factory
        {
            get { return DbProviderFactories.GetFactory("solmeren.Catalogue"); }
        }

        public static DbConnection OpenConnection(string file)
        {
            DbConnection connection = Factory.CreateConnection();
            connection.ConnectionString = Provider + file;
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Fills every table of Program.ds from Program.strFile, showing the table being read in
        /// the label. If the file cannot be read the set is left empty and the label shows the
        /// error.
        /// </summary>
        public static void AccessAllTables(ACCESS access, ref ToolStripStatusLabel label)
        {
            DataSet1 ds = Program.ds;
            ds.Clear();
            try
            {
                using (DbConnection connection = OpenConnection(Program.strFile))
                {
                    ShowStatus(label, StringResources.BaseAccess_loadingbook);
                    Fill(connection, ds.Books);
                    ShowStatus(label, StringResources.BaseAccess_loadinggenre);
                    Fill(connection, ds.Genre);
                    ShowStatus(label, StringResources.BaseAccess_loadingpub);
                    Fill(connection, ds.Publishers);
                    ShowStatus(label, StringResources.BaseAccess_loadingseries);
                    Fill(connection, ds.Series);
                    ShowStatus(label, StringResources.BaseAccess_loadingauthor);
                    Fill(connection, ds.Authors);
                    ShowStatus(label, StringResources.BaseAccess_loadingauthorbook);
                    Fill(connection, ds.Book_Author);
                    ShowStatus(label, StringResources.BaseAccess_formatingtable);
                    Fill(connection, ds.Drives);
                    Fill(connection, ds.DriveHistory);
                    Fill(connection, ds.Files);
                    Fill(connection, ds.LocationHistory);
                    Fill(connection, ds.ISBNPrefix);
                }
            }
            catch (Exception ex)
            {
                ds.Clear();
                ShowStatus(label, StringResources.BaseAccess_allerror + " " + ex.Message);
            }
        }

        // The main window reads the catalogue on a background thread; its status label is set on
        // the window's own thread, as Mono's controls may not be drawn from two threads at once.
        internal static void ShowStatus(ToolStripStatusLabel label, string text)
        {
            if (label.Owner != null && label.Owner.InvokeRequired)
                label.Owner.BeginInvoke(new MethodInvoker(delegate { label.Text = text; }));
            else
                label.Text = text;
        }

        static void Fill(DbConnection connection, DataTable table)
        {
            using (DbCommand command = connection.CreateCommand())
            using (DbDataAdapter adapter = Factory.CreateDataAdapter())
            {
                command.CommandText = "SELECT " + CatalogueTableAdapter.ColumnList(CatalogueTableAdapter.Stored(table, false), "") + " FROM [" + table.TableName + "]";
                adapter.SelectCommand = command;
                adapter.Fill(table);
            }
        }

        /// <summary>
        /// Writes one added or changed genre row to Program.strFile; for an added row the new id
        /// is kept in Genre_IDENTITY (and in the row).
        /// </summary>
        public static void AccessGenreRow(DataRow row)
        {
            try
            {
                int id = new GenreDataTableAdapter(Program.strFile).UpdateRow(row);
                if (id != 0)
                    Genre_IDENTITY = id;
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringResources.Managed_errorsavegenre.Replace("\\r\\n", "\r\n") + ex.Message,
                    StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Compacts the catalogue: JRO writes a compacted copy to a temporary file, which then
        /// replaces the file.
        /// </summary>
        public static void CompactAccessDB(string connectionString, string file)
        {
            string temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".mdb");
            // OleDb keeps closed connections in a pool, which holds the file open.
            MethodInfo releasePool = Factory.CreateConnection().GetType().GetMethod("ReleaseObjectPool", BindingFlags.Public | BindingFlags.Static);
            if (releasePool != null)
                releasePool.Invoke(null, null);
            object engine = Microsoft.VisualBasic.Interaction.CreateObject("JRO.JetEngine", "");
            try
            {
                Call(engine, "CompactDatabase", connectionString, Provider + temp);
            }
            finally
            {
                Release(engine);
            }
            File.Copy(temp, file, true);
            File.Delete(temp);
        }

        internal static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().InvokeMember(method, BindingFlags.InvokeMethod, null, target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        internal static void Release(object o)
        {
            if (o != null && Marshal.IsComObject(o))
                Marshal.FinalReleaseComObject(o);
        }
    }
}
