using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// A new, empty catalogue file: ADOX makes the Access database, then every table of DataSet1
    /// is created in it.
    /// </summary>
    public static class CreateNewBase
    {
        // ISBN group prefixes and their languages, shorter prefixes first (BookEdit takes the last
        // one that matches).
        static readonly string[,] prefixes =
        {
            { "0", "English" }, { "1", "English" }, { "2", "French" }, { "3", "German" }, { "4", "Japanese" },
            { "5", "Russian" }, { "7", "Chinese" }, { "80", "Czech" }, { "82", "Norwegian" }, { "83", "Polish" },
            { "84", "Spanish" }, { "85", "Portuguese" }, { "87", "Danish" }, { "88", "Italian" }, { "89", "Korean" },
            { "90", "Dutch" }, { "91", "Swedish" }
        };

        /// <summary>
        /// Asks for the name of the new catalogue and makes it; returns its path, or the open
        /// catalogue's path when the dialog is cancelled or the file cannot be made.
        /// </summary>
        public static string Create()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = StringResources.Main_openfilter;
                dialog.DefaultExt = "mdb";
                if (dialog.ShowDialog() != DialogResult.OK)
                    return Program.strFile;
                try
                {
                    // The dialog has asked whether to replace it; ADOX makes only new files.
                    if (File.Exists(dialog.FileName))
                        File.Delete(dialog.FileName);
                    Create(dialog.FileName);
                    return dialog.FileName;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(StringResources.CreateNewBase_error + "\r\n" + ex.Message, StringResources.AEM_exception_title,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return Program.strFile;
                }
            }
        }

        /// <summary>Makes an empty catalogue in file, which must not exist yet.</summary>
        public static void Create(string file)
        {
            object catalog = Microsoft.VisualBasic.Interaction.CreateObject("ADOX.Catalog", "");
            try
            {
                // Create returns the connection it opened on the new file; it is closed so that
                // the file is free again.
                object connection = BaseAccess.Call(catalog, "Create", BaseAccess.Provider + file);
                if (connection != null)
                {
                    BaseAccess.Call(connection, "Close");
                    BaseAccess.Release(connection);
                }
            }
            finally
            {
                BaseAccess.Release(catalog);
            }

            using (DbConnection connection = BaseAccess.OpenConnection(file))
            {
                foreach (DataTable table in new DataSet1().Tables)
                    Execute(connection, CreateTable(table));
                for (int i = 0; i < prefixes.GetLength(0); i++)
                    Execute(connection, "INSERT INTO [ISBNPrefix] ([Prefix], [Language]) VALUES (?, ?)", prefixes[i, 0], prefixes[i, 1]);
            }
        }

        /// <summary>CREATE TABLE in Jet SQL for the columns of a DataSet1 table kept in the file.</summary>
        static string CreateTable(DataTable table)
        {
            List<string> parts = new List<string>();
            foreach (DataColumn column in CatalogueTableAdapter.Stored(table, false))
                parts.Add("[" + column.ColumnName + "] " + JetType(column));
            List<string> key = new List<string>();
            foreach (DataColumn column in table.PrimaryKey)
                key.Add("[" + column.ColumnName + "]");
            parts.Add("CONSTRAINT [PK_" + table.TableName + "] PRIMARY KEY (" + string.Join(", ", key.ToArray()) + ")");
            return "CREATE TABLE [" + table.TableName + "] (" + string.Join(", ", parts.ToArray()) + ")";
        }

        static string JetType(DataColumn column)
        {
            if (column.DataType == typeof(int))
                return column.AutoIncrement ? "COUNTER" : "LONG";
            if (column.DataType == typeof(string))
                return column.MaxLength > 0 ? "TEXT(" + column.MaxLength + ")" : "MEMO";
            if (column.DataType == typeof(bool))
                return "YESNO";
            if (column.DataType == typeof(DateTime))
                return "DATETIME";
            return "LONGBINARY";
        }

        static void Execute(DbConnection connection, string sql, params object[] values)
        {
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                foreach (object value in values)
                {
                    DbParameter parameter = command.CreateParameter();
                    parameter.Value = value;
                    command.Parameters.Add(parameter);
                }
                command.ExecuteNonQuery();
            }
        }
    }
}
