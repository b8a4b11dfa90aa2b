// Stand-in for the Microsoft Access (Jet) database engine: the ADO.NET provider that the program reaches through
// DbProviderFactories.GetFactory("solmeren.Catalogue") (on Windows that is OleDb with Microsoft.Jet.OLEDB.4.0).
// The catalogue lives in a SQLite file (Mono.Data.Sqlite); the Jet SQL sent to it is turned into SQLite by JetSql.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace solmeren.Jet
{
    public sealed class JetFactory : DbProviderFactory
    {
        public static readonly JetFactory Instance = new JetFactory();

        public override DbConnection CreateConnection() { return new JetConnection(); }
        public override DbCommand CreateCommand() { return new JetCommand(); }
        public override DbParameter CreateParameter() { return new JetParameter(); }
        public override DbDataAdapter CreateDataAdapter() { return new JetDataAdapter(); }
        public override DbCommandBuilder CreateCommandBuilder() { return new JetCommandBuilder(); }
        /// <summary>
        /// Returns a plain DbConnectionStringBuilder that knows no keywords, whereas OleDb's
        /// factory returns an OleDbConnectionStringBuilder with Provider and Data Source
        /// properties.
        /// </summary>
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new DbConnectionStringBuilder(); }
    }

    public class JetException : DbException
    {
        public JetException(string message) : base(message) { }
        public JetException(string message, Exception inner) : base(message, inner) { }
    }

    public sealed class JetConnection : DbConnection
    {
        // written into the SQLite header of every catalogue file (ADOX.Catalog.Create), checked on Open
        internal const int CatalogueId = 0x4A455434;

        string connectionString = "";
        internal SqliteConnection Inner;

        public JetConnection() { }
        public JetConnection(string connectionString) { this.connectionString = connectionString; }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        // the file named by "Data Source=" of a Jet connection string
        internal static string FileOf(string connectionString)
        {
            var b = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object file;
            if (!b.TryGetValue("Data Source", out file) || string.IsNullOrEmpty((string)file))
                throw new JetException("The connection string names no Data Source.");
            string path = (string)file;
            if (Path.DirectorySeparatorChar == '/')
                path = path.Replace('\\', '/');
            return path;
        }

        static readonly object opening = new object();

        internal static SqliteConnection OpenSqlite(string path, bool create)
        {
            // Mono.Data.Sqlite reads each ',' of a connection string as ';', so the path goes through
            // |DataDirectory|, which it expands only after parsing; the lock keeps each thread's path
            // there until its connection is open.
            var b = new SqliteConnectionStringBuilder { DataSource = "|DataDirectory|", FailIfMissing = !create };
            var c = new SqliteConnection(b.ConnectionString);
            lock (opening)
            {
                AppDomain.CurrentDomain.SetData("DataDirectory", path);
                c.Open();
            }
            return c;
        }

        public override void Open()
        {
            if (Inner != null && Inner.State == ConnectionState.Open)
                throw new InvalidOperationException("The connection is already open.");
            string path = FileOf(connectionString);
            if (!File.Exists(path))
                throw new JetException("Could not find file '" + path + "'.");
            SqliteConnection c = null;
            long id;
            try
            {
                c = OpenSqlite(path, false);
                using (var cmd = new SqliteCommand("PRAGMA application_id", c))
                    id = Convert.ToInt64(cmd.ExecuteScalar());
            }
            catch (SqliteException e)
            {
                if (c != null) c.Dispose();
                throw new JetException("Unrecognized database format '" + path + "'.", e);
            }
            if (id != CatalogueId)
            {
                c.Dispose();
                throw new JetException("Unrecognized database format '" + path + "'.");
            }
            Inner = c;
        }

        public override void Close()
        {
            if (Inner != null)
            {
                Inner.Dispose();
                Inner = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public override ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        public override string Database { get { return ""; } }
        public override string DataSource { get { return FileOf(connectionString); } }
        public override string ServerVersion { get { return "04.00.0000"; } }
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (Inner == null) throw new InvalidOperationException("The connection is closed.");
            return new JetTransaction(this, Inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand() { return new JetCommand { Connection = this }; }
    }

    public sealed class JetTransaction : DbTransaction
    {
        readonly JetConnection connection;
        internal readonly SqliteTransaction Inner;

        internal JetTransaction(JetConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection { get { return connection; } }
        /// <summary>
        /// Always ReadCommitted, because BeginDbTransaction ignores the level passed to it; an
        /// OleDbTransaction reports the level it was begun with.
        /// </summary>
        public override IsolationLevel IsolationLevel { get { return IsolationLevel.ReadCommitted; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
    }

    public sealed class JetCommand : DbCommand
    {
        readonly JetParameterCollection parameters = new JetParameterCollection();
        JetConnection connection;
        JetTransaction transaction;

        public JetCommand() { CommandType = CommandType.Text; UpdatedRowSource = UpdateRowSource.Both; CommandTimeout = 30; }

        public override string CommandText { get; set; }
        /// <summary>
        /// Stored but never applied to the SQLite command, so no command times out here, whereas
        /// OleDbCommand passes its timeout to the provider.
        /// </summary>
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (JetConnection)value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = (JetTransaction)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbParameter CreateDbParameter() { return new JetParameter(); }

        /// <summary>
        /// Both do nothing in this stub, whereas OleDbCommand.Prepare prepares the statement on the
        /// provider and Cancel tries to stop a running command.
        /// </summary>
        public override void Prepare() { }
        public override void Cancel() { }

        // the SQLite command for this Jet command: SQL translated, placeholders bound in order
        SqliteCommand Build()
        {
            if (connection == null || connection.Inner == null)
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            int count;
            string sql = JetSql.Translate(CommandText ?? "", out count);
            if (count > parameters.Count)
                throw new JetException("No value given for one or more required parameters.");
            var cmd = new SqliteCommand(sql, connection.Inner);
            // A command with no Transaction still runs on the connection and joins any open
            // transaction, whereas OleDb throws InvalidOperationException when a command lacks the
            // connection's pending local transaction.
            if (transaction != null) cmd.Transaction = transaction.Inner;
            for (int i = 0; i < count; i++)
                cmd.Parameters.Add(new SqliteParameter("@p" + (i + 1), JetSql.Bind(parameters[i].Value)));
            return cmd;
        }

        public override int ExecuteNonQuery()
        {
            using (var cmd = Build())
                return cmd.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (var r = ExecuteDbDataReader(CommandBehavior.Default))
                return r.Read() && r.FieldCount > 0 ? r.GetValue(0) : null;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            var cmd = Build();
            try
            {
                return new JetDataReader(cmd, cmd.ExecuteReader(behavior));
            }
            catch
            {
                cmd.Dispose();
                throw;
            }
        }
    }

    public sealed class JetParameter : DbParameter
    {
        string name = "", sourceColumn = "";

        public JetParameter() { Direction = ParameterDirection.Input; SourceVersion = DataRowVersion.Current; DbType = DbType.Object; }

        /// <summary>
        /// DbType, Size and the other settings are only stored, and binding uses Value alone
        /// through JetSql.Bind, whereas OleDb converts the value to the parameter's type and size.
        /// </summary>
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get { return name; } set { name = value ?? ""; } }
        public override string SourceColumn { get { return sourceColumn; } set { sourceColumn = value ?? ""; } }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override int Size { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.Object; }
    }

    // parameters are bound by position, as OleDb does with Jet; names only serve to find them here
    public sealed class JetParameterCollection : DbParameterCollection
    {
        readonly List<DbParameter> items = new List<DbParameter>();

        public override int Count { get { return items.Count; } }
        public override object SyncRoot { get { return items; } }
        public override bool IsFixedSize { get { return false; } }
        public override bool IsReadOnly { get { return false; } }
        public override bool IsSynchronized { get { return false; } }

        /// <summary>
        /// Null, and a parameter already held by another collection, are both added here, whereas
        /// OleDbParameterCollection throws for either.
        /// </summary>
        public override int Add(object value) { items.Add((DbParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains((DbParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf((DbParameter)value); }
        public override int IndexOf(string parameterName)
        {
            return items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
        }
        public override void Insert(int index, object value) { items.Insert(index, (DbParameter)value); }
        public override void Remove(object value) { items.Remove((DbParameter)value); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(Find(parameterName)); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return items[Find(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[Find(parameterName)] = value; }

        int Find(string parameterName)
        {
            int i = IndexOf(parameterName);
            if (i < 0) throw new IndexOutOfRangeException("No parameter named '" + parameterName + "'.");
            return i;
        }
    }

    public sealed class JetDataAdapter : DbDataAdapter
    {
        public JetDataAdapter() { }
        public JetDataAdapter(DbCommand selectCommand) { SelectCommand = selectCommand; }

        public event EventHandler<RowUpdatingEventArgs> RowUpdating;
        public event EventHandler<RowUpdatedEventArgs> RowUpdated;

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            var h = RowUpdating;
            if (h != null) h(this, value);
        }

        protected override void OnRowUpdated(RowUpdatedEventArgs value)
        {
            var h = RowUpdated;
            if (h != null) h(this, value);
        }
    }

    public sealed class JetCommandBuilder : DbCommandBuilder
    {
        public JetCommandBuilder()
        {
            QuotePrefix = "[";
            QuoteSuffix = "]";
        }

        /// <summary>
        /// Empty here, so parameters made by the builder keep DbType.Object, whereas
        /// OleDbCommandBuilder sets each one's type, precision and scale from the schema row.
        /// </summary>
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
        protected override string GetParameterName(int parameterOrdinal) { return "p" + parameterOrdinal; }
        protected override string GetParameterName(string parameterName) { return parameterName; }
        protected override string GetParameterPlaceholder(int parameterOrdinal) { return "?"; }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            var a = (JetDataAdapter)adapter;
            if (a == DataAdapter) a.RowUpdating -= Handler; // called for the old adapter before the new one is set
            else a.RowUpdating += Handler;
        }

        void Handler(object sender, RowUpdatingEventArgs e) { RowUpdatingHandler(e); }
    }
}
