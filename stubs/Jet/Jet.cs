// Stand-in for OLE DB/Jet (System.Data.OleDb) and the JRO engine, which Mono does not have. The
// .mdb files are SQLite databases here: connections, commands and compaction hand on to SQLite
// through Mono.Data.Sqlite. Only the members that the station calls are here.
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            Sqlite = new SqliteConnection("Data Source=" + JetPath.FromConnectionString(connectionString) + ";Version=3;FailIfMissing=True");
        }

        public void Open() { Sqlite.Open(); }

        public void Close() { Sqlite.Close(); }

        public void Dispose() { Sqlite.Dispose(); }
    }

    public class OleDbCommand : IDisposable
    {
        private readonly SqliteCommand command;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            command = new SqliteCommand(cmdText, connection.Sqlite);
            Parameters = new OleDbParameterCollection(command);
        }

        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery() { return command.ExecuteNonQuery(); }

        public object ExecuteScalar() { return command.ExecuteScalar(); }

        public void Dispose() { command.Dispose(); }
    }

    /// <summary>
    /// OLE DB binds "?" markers by position, so the names given are not used.
    /// </summary>
    public class OleDbParameterCollection
    {
        private readonly SqliteCommand command;

        internal OleDbParameterCollection(SqliteCommand command) { this.command = command; }

        public void AddWithValue(string parameterName, object value)
        {
            command.Parameters.Add(new SqliteParameter { Value = value });
        }
    }

    /// <summary>
    /// The file named by a Jet connection string's Data Source, with backslashes and folder names
    /// matched as Windows does (any letter case).
    /// </summary>
    public static class JetPath
    {
        public static string FromConnectionString(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                int equals = part.IndexOf('=');
                if (equals > 0 && part.Substring(0, equals).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    return Resolve(part.Substring(equals + 1).Trim().Trim('"'));
            }
            throw new ArgumentException("No Data Source in " + connectionString);
        }

        public static string Resolve(string path)
        {
            path = path.Replace('\\', '/');
            string current = path.StartsWith("/") ? "/" : Directory.GetCurrentDirectory();
            foreach (string name in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string next = Path.Combine(current, name);
                if (!File.Exists(next) && !Directory.Exists(next) && Directory.Exists(current))
                    foreach (string entry in Directory.GetFileSystemEntries(current))
                        if (string.Equals(Path.GetFileName(entry), name, StringComparison.OrdinalIgnoreCase))
                            next = entry;
                current = next;
            }
            return current;
        }
    }
}

namespace JRO
{
    /// <summary>
    /// Made through CreateObject("JRO.JetEngine"): compacts the source database into a new file.
    /// </summary>
    public class JetEngine
    {
        public void CompactDatabase(string SourceConnection, string Destconnection)
        {
            string target = System.Data.OleDb.JetPath.FromConnectionString(Destconnection);
            if (File.Exists(target))
                throw new IOException("Database already exists: " + target);
            using (var source = new System.Data.OleDb.OleDbConnection(SourceConnection))
            {
                source.Open();
                using (var command = new SqliteCommand("VACUUM INTO ?", source.Sqlite))
                {
                    command.Parameters.Add(new SqliteParameter { Value = target });
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
