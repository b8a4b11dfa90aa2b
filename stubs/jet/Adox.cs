// Stand-in for the Microsoft Access (Jet) database engine: the COM classes the program makes with
// Microsoft.VisualBasic.Interaction.CreateObject. Mono's CreateObject finds them by [ProgId] in the dlls of the
// program's folder. ADOX.Catalog.Create makes an empty catalogue file; JRO.JetEngine.CompactDatabase copies one compacted.
using System.IO;
using System.Runtime.InteropServices;
using Mono.Data.Sqlite;
using solmeren.Jet;

namespace ADOX
{
    [ProgId("ADOX.Catalog"), ComVisible(true)]
    public class Catalog
    {
        public object ActiveConnection { get; private set; }

        public object Create(string ConnectString)
        {
            string path = JetConnection.FileOf(ConnectString);
            if (File.Exists(path))
                throw new COMException("Database already exists.");
            using (var c = JetConnection.OpenSqlite(path, true))
            using (var cmd = new SqliteCommand("PRAGMA application_id = " + JetConnection.CatalogueId, c))
                cmd.ExecuteNonQuery();
            ActiveConnection = new Connection();
            return ActiveConnection;
        }
    }

    // what Catalog.Create returns (an ADO connection on Windows); the file is already closed
    public class Connection
    {
        public void Close() { }
    }
}

namespace JRO
{
    [ProgId("JRO.JetEngine"), ComVisible(true)]
    public class JetEngine
    {
        public void CompactDatabase(string SourceConnection, string Destconnection)
        {
            string dst = JetConnection.FileOf(Destconnection);
            if (File.Exists(dst))
                throw new COMException("Database '" + dst + "' already exists.");
            using (var src = new JetConnection(SourceConnection))
            {
                src.Open();
                using (var cmd = new SqliteCommand("VACUUM INTO @dst", src.Inner))
                {
                    cmd.Parameters.Add(new SqliteParameter("@dst", dst));
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
