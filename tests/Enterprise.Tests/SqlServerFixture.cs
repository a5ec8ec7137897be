using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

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
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer.exe");
            var mono = Type.GetType("Mono.Runtime") != null;
            process = new Process
            {
                StartInfo = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + "0 \"" + dataDir + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                }
            };
            var ready = new ManualResetEventSlim();
            process.OutputDataReceived += (s, e) =>
            {
                if (e.Data == null || !e.Data.StartsWith("listening on 127.0.0.1:")) return;
                port = int.Parse(e.Data.Substring(e.Data.LastIndexOf(':') + 1));
                ready.Set();
            };
            process.Start();
            process.BeginOutputReadLine();
            if (!ready.Wait(TimeSpan.FromSeconds(30)))
                throw new InvalidOperationException("SqlServer stand-in did not start");
        }

        public void Dispose()
        {
            try { process.Kill(); process.WaitForExit(5000); } catch { }
            process.Dispose();
            try { Directory.Delete(dataDir, true); } catch { }
        }
    }
}
