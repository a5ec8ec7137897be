// Stand-in for DatabaseHelper.Helper.TableChangeDetector (the maker's SQL Server library): reports when the rows of one
// table change. Query notifications are not used: once begun, it reads the table every second and compares a hash of
// its rows with the last one, while SqlServiceBroker listens for the database.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace DatabaseHelper.Helper
{
    public class TableChangeDetector
    {
        public class TableChangedArgs : EventArgs
        {
        }

        public event Action<TableChangedArgs> TableChanged;

        /// <summary>
        /// Raised when reading works again after a failure; changes made meanwhile are not reported apart.
        /// </summary>
        public event Action SqlReset;

        const int PollInterval = 1000;

        readonly Database _database;
        readonly string _tableName;
        Timer _timer;
        string _lastHash;
        bool _failed;

        public TableChangeDetector(Database database, string tableName)
        {
            _database = database;
            _tableName = tableName;
        }

        /// <summary>
        /// Throws when listening has not been started for the database, or when the table can't be read.
        /// </summary>
        public void Begin()
        {
            if (!SqlServiceBroker.IsStarted(_database.ConnectionString))
                throw new InvalidOperationException("SqlServiceBroker.StartSqlDepandency has not been called for this database.");
            _lastHash = ReadHash();
            _timer?.Dispose();
            _timer = new Timer(Poll, null, PollInterval, Timeout.Infinite);
        }

        void Poll(object state)
        {
            if (!SqlServiceBroker.IsStarted(_database.ConnectionString))
                return;
            try
            {
                var hash = ReadHash();
                if (_failed)
                {
                    _failed = false;
                    _lastHash = hash;
                    SqlReset?.Invoke();
                }
                else if (hash != _lastHash)
                {
                    _lastHash = hash;
                    TableChanged?.Invoke(new TableChangedArgs());
                }
            }
            catch (SqlException)
            {
                _failed = true;
            }
            catch (InvalidOperationException)
            {
                _failed = true;
            }
            _timer.Change(PollInterval, Timeout.Infinite);
        }

        /// <summary>
        /// Rows are hashed in sorted order, as SQL gives no order without ORDER BY.
        /// </summary>
        string ReadHash()
        {
            var rows = new List<string>();
            using (var connection = _database.Open())
            using (var command = new SqlCommand($"SELECT * FROM [{_tableName.Replace("]", "]]")}]", connection))
            using (var reader = command.ExecuteReader())
            {
                var values = new object[reader.FieldCount];
                while (reader.Read())
                {
                    reader.GetValues(values);
                    rows.Add(string.Join("\u001f", values));
                }
            }
            rows.Sort(StringComparer.Ordinal);
            using (var sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(string.Join("\u001e", rows))));
        }
    }
}
