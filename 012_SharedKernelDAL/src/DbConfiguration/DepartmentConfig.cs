/*
 * Keys Department by its 20-character code, bounds its text columns, and links each department to
 * one Division through DivisionCode.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;

namespace SharedKernel.DAL.DbConfiguration
{
    public class DepartmentConfig : IEntityTypeConfiguration<Department>
    {
        public void Configure(EntityTypeBuilder<Department> builder)
        {
            builder.HasKey(e => e.DepartmentCode);

            builder.Property(e => e.DepartmentCode).HasMaxLength(20);

            builder.Property(e => e.Arabic_Name).HasMaxLength(150);

            // With a SQL default of 0, EF Core leaves Closed out of an insert when it holds its
            // CLR default and lets the database supply 0.
            builder.Property(e => e.Closed).HasDefaultValueSql("((0))");

            // Length 20 matches the Division key, so the foreign key and the key it references
            // share one size.
            builder.Property(e => e.DivisionCode).HasMaxLength(20);

            builder.Property(e => e.Name).HasMaxLength(150);

            builder.Property(e => e.TempSort).HasMaxLength(2);

            builder.HasOne(d => d.Division)
                .WithMany(p => p.Departments)
                .HasForeignKey(d => d.DivisionCode)
                .HasConstraintName("FK_Departments_Divisions");
        }
    }
}
