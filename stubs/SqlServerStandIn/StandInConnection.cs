/*
 * Opens a SQLite file with getdate and len added as functions, runs the embedded ErpSchema.sql
 * script on the first open of each data source in the process, and hands out commands whose text
 * goes through SqlDialect.Translate.
 */
using System.Collections.Concurrent;
using System.Data;
using System.Data.Common;
using System.Reflection;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Sqlite.Storage.Internal;
using Microsoft.EntityFrameworkCore.Storage;

namespace SqlServerStandIn
{
    public class StandInConnection : SqliteConnection
    {
        private static readonly ConcurrentDictionary<string, bool> SchemaApplied = new(StringComparer.OrdinalIgnoreCase);

        public StandInConnection(string connectionString) : base(connectionString) { }

        public override void Open()
        {
            base.Open();
            // getdate gives the local time as text here, where SQL Server's GETDATE gives a
            // datetime value.
            CreateFunction("getdate", () => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF"), false);
            CreateFunction("len", (string value) => value?.TrimEnd().Length);
            if (SchemaApplied.TryAdd(DataSource, true))
            {
                using var stream = typeof(StandInConnection).Assembly.GetManifestResourceStream("SqlServerStandIn.ErpSchema.sql");
                using var command = base.CreateCommand();
                command.CommandText = new StreamReader(stream).ReadToEnd();
                command.ExecuteNonQuery();
            }
        }

        public override SqliteCommand CreateCommand()
            => new StandInCommand { Connection = this, CommandTimeout = DefaultTimeout, Transaction = Transaction };
    }

    public class StandInCommand : SqliteCommand
    {
        public override string CommandText
        {
            get => base.CommandText;
            set => base.CommandText = SqlDialect.Translate(value);
        }

        // A delete that a foreign key refuses fails with SQL Server's wording, which the services look for.
        public override SqliteDataReader ExecuteReader(CommandBehavior behavior)
        {
            try
            {
                return base.ExecuteReader(behavior);
            }
            catch (SqliteException e) when (e.Message.Contains("FOREIGN KEY constraint failed") && CommandText.Contains("DELETE", StringComparison.OrdinalIgnoreCase))
            {
                throw new SqliteException("The DELETE statement conflicted with the REFERENCE constraint. " + e.Message, e.SqliteErrorCode, e.SqliteExtendedErrorCode);
            }
        }
    }

    public class StandInRelationalConnection : SqliteRelationalConnection
    {
        private static readonly MethodInfo InitializeDbConnection =
            typeof(SqliteRelationalConnection).GetMethod("InitializeDbConnection", BindingFlags.NonPublic | BindingFlags.Instance);

        public StandInRelationalConnection(RelationalConnectionDependencies dependencies, IRawSqlCommandBuilder rawSqlCommandBuilder,
            IDiagnosticsLogger<Microsoft.EntityFrameworkCore.DbLoggerCategory.Infrastructure> logger)
            : base(dependencies, rawSqlCommandBuilder, logger) { }

        protected override DbConnection CreateDbConnection()
        {
            var connection = new StandInConnection(GetValidatedConnectionString());
            InitializeDbConnection.Invoke(this, new object[] { connection });
            return connection;
        }
    }
}
