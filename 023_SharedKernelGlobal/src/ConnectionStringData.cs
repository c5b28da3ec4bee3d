/*
 * Keeps the branch connection strings, branch id and acting user in static properties, so every
 * caller in the process sees the last value set. GetConnectionString builds a SQLite string when
 * DatabaseSwitch.IsSqlite is set and a SQL Server string otherwise. CheckConnectionStringValid
 * throws when BranchConnectionString is blank or malformed.
 */
using Microsoft.Data.SqlClient;
using SqlServerStandIn;
using System.Data.Common;

namespace SharedKernel.Global
{
    /// <summary>
    /// The connection details of the current branch, published by the DALs' ConnectionManagers for shared code.
    /// </summary>
    public static class ConnectionStringData
    {
        public static string BranchConnectionString { get; set; }
        public static string ErpClientConnectionString { get; set; }
        public static int BranchId { get; set; }
        public static int ActionBy { get; set; }

        /// <summary>
        /// Points connectionString (a plain trusted connection when null) at server and database.
        /// </summary>
        public static string GetConnectionString(string connectionString, string server, string database)
        {
            // In SQLite mode the connectionString argument is ignored, and a missing server or
            // database gives an empty string instead of an exception.
            if (DatabaseSwitch.IsSqlite)
                return string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database) ? string.Empty : DatabaseSwitch.ConnectionString(server, database);

            // Keys from the given string are kept, but Data Source and Initial Catalog are always
            // overwritten, and a null server or database becomes an empty value.
            var builder = new SqlConnectionStringBuilder(connectionString ?? "Integrated Security=True;TrustServerCertificate=True;MultipleActiveResultSets=True")
            {
                DataSource = server ?? string.Empty,
                InitialCatalog = database ?? string.Empty,
            };
            return builder.ConnectionString;
        }

        public static void CheckConnectionStringValid()
        {
            if (string.IsNullOrWhiteSpace(BranchConnectionString))
                throw new InvalidOperationException("The branch connection string is not set: give ConnectionData:ServerName and ConnectionData:Database, or the dbServer and dbName headers.");
            // Assigning ConnectionString parses it, so a malformed string throws ArgumentException
            // here; the builder itself is then discarded.
            new DbConnectionStringBuilder { ConnectionString = BranchConnectionString };
        }
    }
}
