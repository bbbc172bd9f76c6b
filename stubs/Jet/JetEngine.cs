// Stand-in for the JRO.JetEngine COM object (Jet and Replication Objects) that compacts a Jet database:
// CompactDatabase writes a compacted copy of the source, carrying the destination's password.
using System.Data.Common;
using System.IO;
using System.Runtime.InteropServices;
using Jet;

namespace JRO
{
    [ProgId("JRO.JetEngine")]
    public class JetEngine
    {
        public void CompactDatabase(string sourceConnection, string destConnection)
        {
            var destination = new DbConnectionStringBuilder { ConnectionString = destConnection };
            string file = ((string)destination["Data Source"]).Replace('\\', Path.DirectorySeparatorChar);
            if (File.Exists(file)) throw new JetException("Database already exists.");
            using (var source = new JetConnection { ConnectionString = sourceConnection })
            {
                source.Open(); // checks the source's password
                using (var c = source.Db.CreateCommand())
                {
                    c.CommandText = "VACUUM INTO @p1";
                    c.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@p1", file));
                    c.ExecuteNonQuery();
                }
            }
            using (var db = JetConnection.Sqlite(file))
                JetConnection.Exec(db, "UPDATE MSysDatabase SET Password = @p1", JetProviderFactory.Password(destination));
        }
    }
}
