/*
 * Maps the Section entity for Entity Framework Core with SectionCode as the key. It sets column
 * lengths and zero defaults. It also links each Section to one Department through DepartmentCode,
 * using a named foreign-key constraint.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;

namespace SharedKernel.DAL.DbConfiguration
{
    public class SectionConfig: IEntityTypeConfiguration<Section>
    {
        public void Configure(EntityTypeBuilder<Section> builder)
        {
            // This is a single-property key. The next line caps it at 20 characters.
            builder.HasKey(e => new { e.SectionCode });

            builder.Property(e => e.SectionCode).HasMaxLength(20);

            builder.Property(e => e.Actual)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.ActualManager)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.ActualNormal)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.AllowedCreditHours)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.Arabic_Name).HasMaxLength(150);

            builder.Property(e => e.Budget)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.Cagual_Actual)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.Closed)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.CostCenter).HasMaxLength(30);

            // DepartmentCode is the foreign key used in the relationship below. Its length is part
            // of that key column's definition.
            builder.Property(e => e.DepartmentCode)
                .HasMaxLength(20);

            // This only registers FPCode with its conventional mapping. No length, type or default
            // is set.
            builder.Property(e => e.FPCode);

            builder.Property(e => e.LastTimeCheckDate).HasColumnType("datetime");

            builder.Property(e => e.Name).HasMaxLength(150);

            // TempSort holds at most 2 characters.
            builder.Property(e => e.TempSort).HasMaxLength(2);

            builder.Property(e => e.WDName).HasMaxLength(200);

            // A Department has many Sections, and each Section has one Department, found through
            // DepartmentCode. The fixed constraint name keeps migrations from generating a
            // different one.
            builder.HasOne(d => d.Department)
                .WithMany(p => p.Sections)
                .HasForeignKey(d => d.DepartmentCode)
                .HasConstraintName("FK_Sections_Departments");
        }

    }
}
