// Stand-in for SQL Server on machines without one. ConnectionData:Provider chooses SQL Server (the default)
// or SQLite, where a server name is a folder and a database name the file <folder>/<database>.db.
// On SQLite: every connection (EF's and Dapper's) is a StandInConnection, which registers the SQL Server
// functions the given SQL calls and rewrites each command text (SqlDialect): schema prefixes are dropped,
// because EF's SQLite provider maps Training.Courses, dbo.X, ... to the plain table names Courses, X.
// Database.Migrate runs StandInMigrator in place of the T-SQL migrations, and ErpSchema.sql gives the tables
// that only given SQL reads.
using System.Data.Common;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Sqlite.Infrastructure.Internal;
using Microsoft.EntityFrameworkCore.Sqlite.Storage.Internal;

namespace SqlServerStandIn
{
    public static class DatabaseSwitch
    {
        public static string Provider { get; set; }

        public static bool IsSqlite => string.Equals(Provider, "Sqlite", StringComparison.OrdinalIgnoreCase);

        public static DbContextOptionsBuilder UseDatabase(this DbContextOptionsBuilder builder, string connectionString,
            Action<SqlServerDbContextOptionsBuilder> sqlServerOptionsAction = null)
        {
            // Options that already name a provider (a context's OnConfiguring after AddDbContext) keep it.
            var configured = builder.Options.Extensions.OfType<RelationalOptionsExtension>().FirstOrDefault();
            if (configured == null ? !IsSqlite : configured is not SqliteOptionsExtension)
                // The snapshots the migrations were written with are not all in the first commit; Migrate applies the
                // migrations as it did before EF Core 9 turned a model that differs from the snapshot into an error.
                return builder.UseSqlServer(connectionString, sqlServerOptionsAction)
                    .ConfigureWarnings(w => w.Ignore(Microsoft.EntityFrameworkCore.Diagnostics.RelationalEventId.PendingModelChangesWarning));
            return builder.UseSqlite(connectionString)
                .ConfigureWarnings(w => w.Ignore(Microsoft.EntityFrameworkCore.Diagnostics.RelationalEventId.AmbientTransactionWarning))
                .ReplaceService<ISqliteRelationalConnection, StandInRelationalConnection>()
                .ReplaceService<IMigrator, StandInMigrator>();
        }

        public static DbConnection CreateConnection(string connectionString)
        {
            if (!IsSqlite)
                return new SqlConnection(connectionString);
            return new StandInConnection(connectionString);
        }

        public static string ConnectionString(string server, string database)
        {
            Directory.CreateDirectory(server);
            return $"Data Source={Path.Combine(server, database + ".db")}";
        }
    }
}
