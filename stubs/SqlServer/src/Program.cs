// Stand-in for Microsoft SQL Server: listens on 127.0.0.1, speaks the part of TDS that System.Data.SqlClient uses,
// and runs the suite's T-SQL on SQLite (Mono.Data.Sqlite), one data file per database.
// Usage: mono SqlServer.exe <port, 0 = any free one> [dataDir]; a new database is loaded from the repository's db/schema.sql and db/seed.sql.
// It prints "listening on 127.0.0.1:<port>" once it accepts connections.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServer
{
    static class Program
    {
        static string dataDir, dbDir;
        static readonly object dbLock = new object();
        // (login name, database) of every login seen; answers master..syslogins.
        internal static readonly List<string[]> Logins = new List<string[]>();

        static int Main(string[] args)
        {
            if (args.Length < 1) { Console.Error.WriteLine("usage: SqlServer.exe <port> [dataDir]"); return 2; }
            string exeDir = AppDomain.CurrentDomain.BaseDirectory;
            dataDir = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(exeDir, "data"));
            dbDir = FindDbDir(exeDir);
            Directory.CreateDirectory(dataDir);
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            Console.Out.Flush();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => new TdsSession(client).Run()) { IsBackground = true }.Start();
            }
        }

        // The db/ folder of the repository: the nearest parent of the exe that holds db/schema.sql.
        static string FindDbDir(string dir)
        {
            for (var d = new DirectoryInfo(dir); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "db", "schema.sql"))) return Path.Combine(d.FullName, "db");
            return null;
        }

        // Opens the data file of a database; a database asked for the first time is created from db/schema.sql and db/seed.sql.
        internal static SqliteConnection OpenDatabase(string name)
        {
            lock (dbLock)
            {
                string path = Path.Combine(dataDir, name.ToLowerInvariant() + ".db");
                bool isNew = !File.Exists(path);
                var cn = new SqliteConnection("Data Source=" + path + ";Version=3;Journal Mode=WAL");
                cn.Open();
                Exec(cn, "PRAGMA busy_timeout=30000");
                if (isNew && dbDir != null)
                {
                    var batch = new TSqlBatch(cn, name);
                    try
                    {
                        foreach (string f in new[] { "schema.sql", "seed.sql" }) batch.Run(File.ReadAllText(Path.Combine(dbDir, f)), null, null);
                    }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine("loading " + dbDir + " into " + name + ": " + e.Message);
                        cn.Dispose();
                        File.Delete(path);
                        throw new SqlError(4060, "Cannot open database \"" + name + "\": its schema did not load (" + e.Message + ").");
                    }
                }
                return cn;
            }
        }

        internal static void Exec(SqliteConnection cn, string sql)
        {
            using (var cmd = new SqliteCommand(sql, cn)) cmd.ExecuteNonQuery();
        }
    }
}
