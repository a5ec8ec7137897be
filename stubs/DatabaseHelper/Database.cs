// Stand-in for DatabaseHelper, the maker's SQL Server library (not served): one database reached with a SQL login,
// running the SQL it is given over System.Data.SqlClient.
using System;
using System.Data.SqlClient;

namespace DatabaseHelper
{
    public class Database
    {
        public Database(string server, string database, string user, string password)
        {
            ConnectionString = new SqlConnectionStringBuilder
            {
                DataSource = server,
                InitialCatalog = database,
                UserID = user,
                Password = password,
                ConnectTimeout = 5
            }.ConnectionString;
        }

        public string ConnectionString { get; }

        internal string DatabaseName => new SqlConnectionStringBuilder(ConnectionString).InitialCatalog;

        /// <summary>
        /// True when a connection opens; a wrong address, login or database gives false.
        /// </summary>
        public static bool CheckConnection(string server, string database, string user, string password)
        {
            try
            {
                using (var connection = new SqlConnection(new Database(server, database, user, password).ConnectionString))
                {
                    connection.Open();
                    return true;
                }
            }
            catch (SqlException)
            {
                return false;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        /// <summary>
        /// First column of the first row as text; null when there is no row or the value is NULL.
        /// </summary>
        public string SelectOneValue(string sql)
        {
            using (var connection = Open())
            using (var command = new SqlCommand(sql, connection))
            {
                var value = command.ExecuteScalar();
                return value == null || value == DBNull.Value ? null : value.ToString();
            }
        }

        public void ExecuteQuery(string sql)
        {
            using (var connection = Open())
            using (var command = new SqlCommand(sql, connection))
                command.ExecuteNonQuery();
        }

        internal SqlConnection Open()
        {
            var connection = new SqlConnection(ConnectionString);
            connection.Open();
            return connection;
        }
    }
}
