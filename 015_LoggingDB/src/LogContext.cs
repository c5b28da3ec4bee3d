/*
 * Defines the EF Core context for the logging database with five entity sets. The string
 * constructor keeps a connection string for OnConfiguring. The options constructor passes its
 * options to the base class. OnConfiguring acts only when no options were supplied, using the
 * stored string or else one built from the ServerName and Database app settings. OnModelCreating
 * fixes keys, column names, lengths and column types so the sets line up with the existing tables.
 */
using Microsoft.EntityFrameworkCore;
using LoggingDB.DomainModels;
using SharedKernel.Global;
using SqlServerStandIn;
using System.Configuration;

namespace LoggingDB
{
    public class LogContext : DbContext
    {
        /// <summary>
        /// These app settings are read each time a context is created. They matter only when the
        /// constructor got an empty or null connection string.
        /// </summary>
        string ServerName = ConfigurationManager.AppSettings["ServerName"];
        string dbName = ConfigurationManager.AppSettings["Database"];
        string LoggingConnectionString = "";
        public LogContext(string connectionString)
        {
            this.LoggingConnectionString = connectionString;
        }
        public LogContext(DbContextOptions<LogContext> options)
            : base(options)
        {
        }

        public virtual DbSet<AuditAction> AuditAction { get; set; }
        public virtual DbSet<AuditData> AuditData { get; set; }
        public virtual DbSet<ForeignerAuditAction> ForeignerAuditAction { get; set; }
        public virtual DbSet<MigrationHistory> MigrationHistory { get; set; }
        public virtual DbSet<SecurityLoginLog> SecurityLoginLog { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // A context built from configured options skips this block, so its options decide the
            // provider and connection.
            if (!optionsBuilder.IsConfigured)
            {
                if (!string.IsNullOrEmpty(this.LoggingConnectionString))
                    optionsBuilder.UseDatabase(this.LoggingConnectionString);
                else
                    optionsBuilder.UseDatabase(ConnectionStringData.GetConnectionString(null, ServerName, dbName));
            }
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<AuditAction>(entity =>
            {
                // The key constraint name is given explicitly so the model matches the existing
                // PK_Audit constraint.
                entity.HasKey(e => e.AuditId)
                    .HasName("PK_Audit");

                // The database does not generate the key, so callers must set AuditId before
                // inserting.
                entity.Property(e => e.AuditId).HasColumnName("AuditID").ValueGeneratedNever();

                entity.Property(e => e.AreaAccessed)
                    .IsRequired()
                    .HasMaxLength(250);

                entity.Property(e => e.HttpMethod).HasMaxLength(20);

                // The property Ipaddress maps to the column spelled IPAddress. The same mapping is
                // repeated for every set that has the property.
                entity.Property(e => e.Ipaddress)
                    .HasColumnName("IPAddress")
                    .HasMaxLength(250);

                entity.Property(e => e.MenuDescription).HasMaxLength(150);

                entity.Property(e => e.MenuDescriptionAr).HasMaxLength(150);

                // On SQL Server the datetime type covers dates from 1753 onward and rounds times
                // to about 3 ms, so stored times can differ slightly from DateTime.UtcNow.
                entity.Property(e => e.TimeAccessed).HasColumnType("datetime");

                entity.Property(e => e.UserDescription).HasMaxLength(150);

                entity.Property(e => e.UserDescriptionAr).HasMaxLength(150);

                entity.Property(e => e.UserNameWin).HasMaxLength(50);
            });

            modelBuilder.Entity<AuditData>(entity =>
            {
                entity.HasKey(e => e.AuditId);

                entity.Property(e => e.AuditId).HasColumnName("AuditID").ValueGeneratedNever();

                // This is a single fixed, non-Unicode character, which fits the "C", "D" and "U"
                // codes that AuditingDataRepository writes.
                entity.Property(e => e.AuditType)
                    .IsRequired()
                    .HasMaxLength(1)
                    .IsUnicode(false)
                    .IsFixedLength();

                // The column is NOT NULL with at most 100 characters. GetPrimaryKeyValue always
                // returns a string, and a key of zero or below becomes "0".
                entity.Property(e => e.EntityId)
                    .IsRequired()
                    .HasMaxLength(100);

                entity.Property(e => e.Ipaddress)
                    .HasColumnName("IPAddress")
                    .HasMaxLength(250);

                // This column and MasterTableName are optional. GetLogEntries stores empty strings
                // in them for rows of the first entry's table.
                entity.Property(e => e.MasterEntityId).HasMaxLength(100);

                entity.Property(e => e.MasterTableName).HasMaxLength(150);

                entity.Property(e => e.MenuDescription).HasMaxLength(150);

                entity.Property(e => e.MenuDescriptionAr).HasMaxLength(150);

                // The column is NOT NULL, but an empty string still passes, which is what
                // GetTableName returns for CreateModify and Creation types.
                entity.Property(e => e.TableName)
                    .IsRequired()
                    .HasMaxLength(150);

                entity.Property(e => e.TimeAccessed).HasColumnType("datetime");

                entity.Property(e => e.UserDescription).HasMaxLength(150);

                entity.Property(e => e.UserDescriptionAr).HasMaxLength(150);

                entity.Property(e => e.UserNameWin).HasMaxLength(50);
            });

            modelBuilder.Entity<ForeignerAuditAction>(entity =>
            {
                entity.HasKey(e => e.AuditId)
                    .HasName("PK_ForeignerAudit");

                entity.Property(e => e.AuditId).HasColumnName("AuditID").ValueGeneratedNever();

                entity.Property(e => e.AreaAccessed)
                    .IsRequired()
                    .HasMaxLength(250);

                entity.Property(e => e.HttpMethod).HasMaxLength(20);

                entity.Property(e => e.Ipaddress)
                    .HasColumnName("IPAddress")
                    .HasMaxLength(250);

                entity.Property(e => e.TimeAccessed).HasColumnType("datetime");

                entity.Property(e => e.UserDescription).HasMaxLength(150);

                entity.Property(e => e.UserDescriptionAr).HasMaxLength(150);
            });

            modelBuilder.Entity<MigrationHistory>(entity =>
            {
                // The composite key covers MigrationId and ContextKey, and the table name is set
                // by hand because it differs from the DbSet name.
                entity.HasKey(e => new { e.MigrationId, e.ContextKey })
                    .HasName("PK_dbo.__MigrationHistory");

                entity.ToTable("__MigrationHistory");

                entity.Property(e => e.MigrationId).HasMaxLength(150);

                entity.Property(e => e.ContextKey).HasMaxLength(300);

                entity.Property(e => e.Model).IsRequired();

                entity.Property(e => e.ProductVersion)
                    .IsRequired()
                    .HasMaxLength(32);
            });

            modelBuilder.Entity<SecurityLoginLog>(entity =>
            {
                // SecurityLoginLogCode is the key, and no value-generation setting is made for it
                // here.
                entity.HasKey(e => e.SecurityLoginLogCode);

                entity.Property(e => e.Ipaddress)
                    .HasColumnName("IPAddress")
                    .HasMaxLength(250);

                entity.Property(e => e.LoginDate).HasColumnType("datetime");

                entity.Property(e => e.LoginType).HasMaxLength(50);

                entity.Property(e => e.UserDescription).HasMaxLength(150);

                entity.Property(e => e.UserDescriptionAr).HasMaxLength(150);
            });

        }

    }
}
