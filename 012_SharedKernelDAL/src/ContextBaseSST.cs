/*
 * Maps eleven shared entities to fixed table names and excludes each of those tables from
 * migrations, so the model can query and save them but migrations built for the context never
 * create, alter or drop them. It then applies one IEntityTypeConfiguration per entity to add keys,
 * column lengths, defaults and relationships. The method only changes the ModelBuilder it
 * receives, so it has to run while that model is being built.
 */
using Microsoft.EntityFrameworkCore;
using SharedKernel.DAL.DbConfiguration;
using SharedKernel.Global.Entities;

namespace SharedKernel.DAL
{
    public static class ContextBaseSST
    {
        public static void SkipTablesNotMigrated(ModelBuilder modelBuilder)
        {
            // Table names are spelled out because some, such as Departments or Levels, can differ
            // from the names EF Core would derive by convention.
            modelBuilder.Entity<AppModule>()
                .ToTable("AppModule", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<ConfigParameter>()
                .ToTable("ConfigParameter", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Department>()
                .ToTable("Departments", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Division>()
                .ToTable("Divisions", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Employee>()
                .ToTable("Employees", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<EmployeesExtend>()
                .ToTable("EmployeesExtend", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<HRStatus>()
                .ToTable("HRStatus", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Level>()
                .ToTable("Levels", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Position>()
                .ToTable("Positions", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<Section>()
                .ToTable("Sections", t => t.ExcludeFromMigrations());
            modelBuilder.Entity<SystemMenu>()
                .ToTable("SystemMenu", t => t.ExcludeFromMigrations());

            // These run after the table mapping and add to the same entity builders rather than
            // replacing the table settings above.
            modelBuilder.ApplyConfiguration(new AppModuleConfig());
            modelBuilder.ApplyConfiguration(new ConfigParameterConfig());
            modelBuilder.ApplyConfiguration(new DepartmentConfig());
            modelBuilder.ApplyConfiguration(new DivisionConfig());
            modelBuilder.ApplyConfiguration(new EmployeeConfig());
            modelBuilder.ApplyConfiguration(new EmployeesExtendConfig());
            modelBuilder.ApplyConfiguration(new HRStatusConfig());
            modelBuilder.ApplyConfiguration(new LevelConfig());
            modelBuilder.ApplyConfiguration(new PositionConfig());
            modelBuilder.ApplyConfiguration(new SectionConfig());
            modelBuilder.ApplyConfiguration(new SystemMenuConfig());
        }
    }
}
