/*
 * Writes changed rows of the in-memory catalogue tables back to the catalogue file over a
 * DbConnection from BaseAccess.OpenConnection. Update snapshots a table's rows and sends each one
 * that is not Unchanged to Write over one shared connection; UpdateRow does the same for a single
 * row on its own connection. Write builds INSERT, UPDATE or DELETE text with positional ?
 * parameters from the stored columns and the primary key, then accepts the row. The typed
 * subclasses only narrow Update to one DataSet1 table type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace solmeren
{
    /// <summary>
    /// Writes the changed rows of a DataSet1 table to a catalogue file: INSERT for added rows
    /// (the id the file gives is read back into the row), UPDATE for changed and DELETE for
    /// deleted ones, found by the original key. Every written row is accepted.
    /// </summary>
    public abstract class CatalogueTableAdapter
    {
        /// <summary>
        /// Path of the catalogue file; a connection to it is opened for each Update or UpdateRow
        /// call.
        /// </summary>
        readonly string file;

        protected CatalogueTableAdapter(string file)
        {
            this.file = file;
        }

        protected int Update(DataTable table)
        {
            // The rows are copied first because Write calls AcceptChanges, which removes a Deleted
            // row from table.Rows; enumerating the live collection would fail once it changes.
            DataRow[] rows = new DataRow[table.Rows.Count];
            table.Rows.CopyTo(rows, 0);
            int count = 0;
            using (DbConnection connection = BaseAccess.OpenConnection(file))
            {
                foreach (DataRow row in rows)
                {
                    // Unchanged rows are neither written nor counted. For example, three rows with
                    // one Modified and one Deleted give a result of 2. If a row throws, the rows
                    // before it stay written and accepted, and the rows after it stay pending.
                    if (row.RowState == DataRowState.Unchanged)
                        continue;
                    Write(connection, row);
                    count++;
                }
            }
            return count;
        }

        /// <summary>Writes one row; returns the id the file gave it if it was added, else 0.</summary>
        internal int UpdateRow(DataRow row)
        {
            using (DbConnection connection = BaseAccess.OpenConnection(file))
                return Write(connection, row);
        }

        static int Write(DbConnection connection, DataRow row)
        {
            DataTable table = row.Table;
            string name = "[" + table.TableName + "]";
            // The auto-increment column is left out, so the file assigns it on INSERT and UPDATE
            // never sets it.
            List<DataColumn> columns = Stored(table, true);
            int id = 0;
            using (DbCommand command = connection.CreateCommand())
            {
                if (row.RowState == DataRowState.Added)
                {
                    // With stored columns Gen_Id and Pub_Id this gives "INSERT INTO [Books]
                    // ([Gen_Id], [Pub_Id]) VALUES (?, ?)". The parameters are positional, so they
                    // are added in the same column order.
                    command.CommandText = "INSERT INTO " + name + " (" + ColumnList(columns, "") + ") VALUES ("
                        + string.Join(", ", columns.ConvertAll(c => "?").ToArray()) + ")";
                    foreach (DataColumn column in columns)
                        AddParameter(command, row[column]);
                    command.ExecuteNonQuery();
                    DataColumn counter = Counter(table);
                    if (counter != null)
                    {
                        command.Parameters.Clear();
                        // This runs on the same connection as the INSERT, so it reads the id that
                        // insert was just given. The id is stored in the row's key before the row
                        // is accepted.
                        command.CommandText = "SELECT @@IDENTITY";
                        id = Convert.ToInt32(command.ExecuteScalar());
                        row[counter] = id;
                    }
                }
                else
                {
                    if (row.RowState == DataRowState.Modified)
                    {
                        // The SET placeholders come before the WHERE placeholders, so the column
                        // values are added first and the key values after them.
                        command.CommandText = "UPDATE " + name + " SET " + ColumnList(columns, " = ?") + " WHERE " + KeyCondition(table);
                        foreach (DataColumn column in columns)
                            AddParameter(command, row[column]);
                    }
                    else
                        command.CommandText = "DELETE FROM " + name + " WHERE " + KeyCondition(table);
                    // Original key values are used so that a row whose key was edited still finds
                    // its stored record. A Deleted row has only an Original version to read.
                    foreach (DataColumn column in table.PrimaryKey)
                        AddParameter(command, row[column, DataRowVersion.Original]);
                    command.ExecuteNonQuery();
                }
            }
            // Added and Modified rows become Unchanged and Deleted rows leave the table, so a
            // later Update skips them.
            row.AcceptChanges();
            // The result is 0 for updates, for deletes, and for inserts into tables without an
            // auto-increment key.
            return id;
        }

        /// <summary>"[A], [B]" or, with suffix " = ?", "[A] = ?, [B] = ?".</summary>
        internal static string ColumnList(List<DataColumn> columns, string suffix)
        {
            return string.Join(", ", columns.ConvertAll(c => "[" + c.ColumnName + "]" + suffix).ToArray());
        }

        /// <summary>The columns kept in the file; without the id the file counts when written.</summary>
        internal static List<DataColumn> Stored(DataTable table, bool written)
        {
            // Columns are kept only when DataSet1.IsStored accepts them. When written is true,
            // AutoIncrement columns are dropped as well.
            List<DataColumn> columns = new List<DataColumn>();
            foreach (DataColumn column in table.Columns)
                if (DataSet1.IsStored(column) && !(written && column.AutoIncrement))
                    columns.Add(column);
            return columns;
        }

        /// <summary>
        /// Returns the first auto-increment primary-key column, or null when the key has none, in
        /// which case no id is read back.
        /// </summary>
        static DataColumn Counter(DataTable table)
        {
            foreach (DataColumn column in table.PrimaryKey)
                if (column.AutoIncrement)
                    return column;
            return null;
        }

        static string KeyCondition(DataTable table)
        {
            // A key of Book_Id gives "[Book_Id] = ?"; a two-column key gives "[A] = ? AND [B] =
            // ?".
            List<string> parts = new List<string>();
            foreach (DataColumn column in table.PrimaryKey)
                parts.Add("[" + column.ColumnName + "] = ?");
            return string.Join(" AND ", parts.ToArray());
        }

        static void AddParameter(DbCommand command, object value)
        {
            // Jet refuses date parameters with fractions of a second.
            if (value is DateTime)
            {
                DateTime date = (DateTime)value;
                // For 10:15:30.750 the remainder Ticks % TicksPerSecond is 7,500,000, so
                // subtracting it leaves 10:15:30.000.
                value = date.AddTicks(-(date.Ticks % TimeSpan.TicksPerSecond));
            }
            DbParameter parameter = command.CreateParameter();
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }
    }

    /// <summary>
    /// Each subclass only exposes a public Update that accepts its own table type and passes it to
    /// the protected base Update.
    /// </summary>
    public class BooksDataTableAdapter : CatalogueTableAdapter
    {
        public BooksDataTableAdapter(string file) : base(file) { }
        public int Update(DataSet1.BooksDataTable table) { return base.Update(table); }
    }

    public class GenreDataTableAdapter : CatalogueTableAdapter
    {
        public GenreDataTableAdapter(string file) : base(file) { }
        public int Update(DataSet1.GenreDataTable table) { return base.Update(table); }
    }

    public class PublishersTableAdapter : CatalogueTableAdapter
    {
        public PublishersTableAdapter(string file) : base(file) { }
        public int Update(DataSet1.PublishersDataTable table) { return base.Update(table); }
    }

    public class SeriesTableAdapter : CatalogueTableAdapter
    {
        public SeriesTableAdapter(string file) : base(file) { }
        public int Update(DataSet1.SeriesDataTable table) { return base.Update(table); }
    }

    public class AuthorsTableAdapter : CatalogueTableAdapter
    {
        public AuthorsTableAdapter(string file) : base(file) { }
        public int Update(DataSet1.AuthorsDataTable table) { return base.Update(table); }
    }

    public class Book_AuthorTableAdapter : CatalogueTableAdapter
    {
        public Book_AuthorTableAdapter(string file) : base(file) { }
        public int Update(DataSet1.Book_AuthorDataTable table) { return base.Update(table); }
    }

    public class DrivesTableAdapter : CatalogueTableAdapter
    {
        public DrivesTableAdapter(string file) : base(file) { }
        public int Update(DataSet1.DrivesDataTable table) { return base.Update(table); }
    }

    public class DriveHistoryTableAdapter : CatalogueTableAdapter
    {
        public DriveHistoryTableAdapter(string file) : base(file) { }
        public int Update(DataSet1.DriveHistoryDataTable table) { return base.Update(table); }
    }

    public class FilesTableAdapter : CatalogueTableAdapter
    {
        public FilesTableAdapter(string file) : base(file) { }
        public int Update(DataSet1.FilesDataTable table) { return base.Update(table); }
    }

    public class LocationHistoryTableAdapter : CatalogueTableAdapter
    {
        public LocationHistoryTableAdapter(string file) : base(file) { }
        public int Update(DataSet1.LocationHistoryDataTable table) { return base.Update(table); }
    }

    public class ISBNPrefixTableAdapter : CatalogueTableAdapter
    {
        public ISBNPrefixTableAdapter(string file) : base(file) { }
        public int Update(DataSet1.ISBNPrefixDataTable table) { return base.Update(table); }
    }
}
