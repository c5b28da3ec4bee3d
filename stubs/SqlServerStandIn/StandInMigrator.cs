using System.Collections.Concurrent;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Storage;

namespace SqlServerStandIn
{
    // In place of the T-SQL migrations: creates each table of the context's model that the file lacks
    // (the ERP tables excluded from migrations too) and adds the columns an existing table lacks.
    public class StandInMigrator : IMigrator
    {
        private static readonly ConcurrentDictionary<string, bool> Done = new();
        private readonly IDesignTimeModel _designTimeModel;
        private readonly IRelationalConnection _connection;
        private readonly IMigrationsSqlGenerator _sqlGenerator;
        private readonly IRelationalAnnotationProvider _annotations;

        public StandInMigrator(IDesignTimeModel designTimeModel, IRelationalConnection connection,
            IMigrationsSqlGenerator sqlGenerator, IRelationalAnnotationProvider annotations)
        {
            _designTimeModel = designTimeModel;
            _connection = connection;
            _sqlGenerator = sqlGenerator;
            _annotations = annotations;
        }

        public void Migrate(string targetMigration = null)
        {
            var model = _designTimeModel.Model;
            lock (Done)
                Migrate(model);
        }

        private void Migrate(IModel model)
        {
            if (!Done.TryAdd(_connection.ConnectionString + "|" + model.GetHashCode(), true))
                return;
            _connection.Open();
            try
            {
                var operations = new List<MigrationOperation>();
                foreach (var table in model.GetRelationalModel().Tables)
                {
                    var existing = Query($"SELECT name FROM pragma_table_info('{table.Name.Replace("'", "''")}')");
                    if (existing.Count == 0)
                        operations.AddRange(CreateTable(table));
                    else
                        operations.AddRange(table.Columns.Where(c => !existing.Contains(c.Name))
                            .Select(c => Column(new AddColumnOperation { IsNullable = true }, c, false)));
                    foreach (var operation in operations)
                        Execute(operation, model);
                    operations.Clear();
                }
            }
            catch
            {
                Done.TryRemove(_connection.ConnectionString + "|" + model.GetHashCode(), out _);
                throw;
            }
            finally
            {
                _connection.Close();
            }
        }

        public Task MigrateAsync(string targetMigration = null, CancellationToken cancellationToken = default)
        {
            Migrate(targetMigration);
            return Task.CompletedTask;
        }

        public string GenerateScript(string fromMigration = null, string toMigration = null,
            MigrationsSqlGenerationOptions options = MigrationsSqlGenerationOptions.Default)
            => throw new NotSupportedException("The SQLite stand-in has no migration scripts.");

        public bool HasPendingModelChanges() => false;

        private IEnumerable<MigrationOperation> CreateTable(ITable table)
        {
            var create = new CreateTableOperation { Name = table.Name, Schema = table.Schema };
            create.Columns.AddRange(table.Columns.Select(c => Column(new AddColumnOperation(), c, true)));
            if (table.PrimaryKey != null)
                create.PrimaryKey = new AddPrimaryKeyOperation
                {
                    Name = table.PrimaryKey.Name, Table = table.Name, Columns = table.PrimaryKey.Columns.Select(c => c.Name).ToArray()
                };
            create.UniqueConstraints.AddRange(table.UniqueConstraints.Where(u => !u.GetIsPrimaryKey()).Select(u => new AddUniqueConstraintOperation
            {
                Name = u.Name, Table = table.Name, Columns = u.Columns.Select(c => c.Name).ToArray()
            }));
            create.ForeignKeys.AddRange(table.ForeignKeyConstraints.Select(fk => new AddForeignKeyOperation
                {
                    Name = fk.Name, Table = table.Name, Columns = fk.Columns.Select(c => c.Name).ToArray(),
                    PrincipalTable = fk.PrincipalTable.Name, PrincipalColumns = fk.PrincipalColumns.Select(c => c.Name).ToArray(),
                    OnDelete = fk.OnDeleteAction
                }));
            yield return create;
            foreach (var index in table.Indexes)
                yield return new CreateIndexOperation
                {
                    Name = index.Name, Table = table.Name, Columns = index.Columns.Select(c => c.Name).ToArray(),
                    IsUnique = index.IsUnique, Filter = index.Filter
                };
        }

        private AddColumnOperation Column(AddColumnOperation operation, IColumn column, bool create)
        {
            operation.Name = column.Name;
            operation.Table = column.Table.Name;
            operation.ClrType = column.ProviderClrType;
            operation.ColumnType = column.StoreType;
            operation.IsNullable |= column.IsNullable;
            operation.DefaultValue = column.DefaultValue;
            operation.DefaultValueSql = create ? DefaultValueSql(column) : null;
            operation.ComputedColumnSql = create ? column.ComputedColumnSql : null;
            operation.IsStored = column.IsStored;
            operation.AddAnnotations(_annotations.For(column, true));
            if (operation["Sqlite:Autoincrement"] is true)
                operation.ColumnType = "INTEGER";
            return operation;
        }

        // SQL Server turns a number given for a date column into that many days after 1900-01-01: the same is written out here.
        private static string DefaultValueSql(IColumn column)
        {
            var sql = column.DefaultValueSql;
            var type = Nullable.GetUnderlyingType(column.ProviderClrType) ?? column.ProviderClrType;
            if (sql != null && type == typeof(DateTime) && !sql.Any(char.IsLetter))
                return $"datetime('1900-01-01', {sql} || ' days')";
            return sql;
        }

        private void Execute(MigrationOperation operation, IModel model)
        {
            foreach (var command in _sqlGenerator.Generate(new[] { operation }, model))
            {
                using var dbCommand = _connection.DbConnection.CreateCommand();
                dbCommand.CommandText = command.CommandText;
                dbCommand.ExecuteNonQuery();
            }
        }

        private HashSet<string> Query(string sql)
        {
            using var command = _connection.DbConnection.CreateCommand();
            command.CommandText = sql;
            using var reader = command.ExecuteReader();
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            while (reader.Read())
                names.Add(reader.GetString(0));
            return names;
        }
    }
}
