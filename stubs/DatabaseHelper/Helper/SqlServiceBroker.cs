// Stand-in for DatabaseHelper.Helper.SqlServiceBroker (the maker's SQL Server library): turns Service Broker on or off for
// a database, and starts or stops change listening for a connection string. The detectors of a connection string report
// only while it is started.
using System;
using System.Collections.Generic;

namespace DatabaseHelper.Helper
{
    public static class SqlServiceBroker
    {
        static readonly HashSet<string> _started = new HashSet<string>();

        /// <summary>
        /// Alters the database only when its broker state differs, since the change needs the database to itself.
        /// </summary>
        public static void SetStatus(Database database, bool enabled)
        {
            var current = database.SelectOneValue("SELECT is_broker_enabled FROM sys.databases WHERE name = DB_NAME()");
            if ((current == "1" || string.Equals(current, "True", StringComparison.OrdinalIgnoreCase)) == enabled)
                return;
            database.ExecuteQuery($"ALTER DATABASE [{database.DatabaseName.Replace("]", "]]")}] SET {(enabled ? "ENABLE_BROKER" : "DISABLE_BROKER")} WITH ROLLBACK IMMEDIATE");
        }

        /// <summary>
        /// Checks that the server answers, then lets the detectors of this connection string report.
        /// </summary>
        public static void StartSqlDepandency(string connectionString)
        {
            using (var connection = new System.Data.SqlClient.SqlConnection(connectionString))
                connection.Open();
            lock (_started)
                _started.Add(connectionString);
        }

        public static void StopSqlDepandency(string connectionString)
        {
            lock (_started)
                _started.Remove(connectionString);
        }

        internal static bool IsStarted(string connectionString)
        {
            lock (_started)
                return _started.Contains(connectionString);
        }
    }
}
