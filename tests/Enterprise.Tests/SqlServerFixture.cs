using System;
using System.Diagnostics;
using System.IO;

namespace Enterprise.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServer, from the build output) on a free port of 127.0.0.1,
    /// with a fresh data folder: each database it is asked for starts from db/schema.sql and db/seed.sql.
    /// </summary>
    public sealed class SqlServerFixture : IDisposable
    {
        readonly Process process;
        readonly string dataDir = Path.Combine(Path.GetTempPath(), "sqlserver-stub-" + Guid.NewGuid().ToString("N"));
        int port;

        /// <summary>"127.0.0.1,PORT": the ini's [DB] DBIP, or a connection string's Data Source.</summary>
        public string DataSource => "127.0.0.1," + port;

        public SqlServerFixture()
        {
            process = StandIn.Start("SqlServer.exe", "0 \"" + dataDir + "\"", "listening on 127.0.0.1:",
                line => { if (line.StartsWith("listening on 127.0.0.1:")) port = int.Parse(line.Substring(line.LastIndexOf(':') + 1)); });
        }

        public void Dispose()
        {
            StandIn.Stop(process);
            try { Directory.Delete(dataDir, true); } catch { }
        }
    }
}
