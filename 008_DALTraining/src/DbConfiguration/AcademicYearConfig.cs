/*
 * Maps the AcademicYear entity to the Training.AcademicYears table for Entity Framework Core.
 * Configure sets the key, two required length-limited name columns and a required IsActive flag.
 * It also sets up an owned Audit block whose four fields are stored as explicitly named columns of
 * the same table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.Training;
using DAL.Training.Entities;

namespace DAL.Training.DbConfiguration
{
    public class AcademicYearConfig : IEntityTypeConfiguration<AcademicYear>
    {
        public void Configure(EntityTypeBuilder<AcademicYear> builder)
        {
            builder.ToTable("AcademicYears", "Training");

            // AcademicYearCode is the primary key, and CourseConfig points Course.AcademicYearCode
            // at it.
            builder.HasKey(e => e.AcademicYearCode);

            #region Properties configuration

            builder.Property(c => c.Name)
                .IsRequired(true)
                .HasMaxLength(PropertiesLengthFields.NameMaxLength);

            builder.Property(c => c.Arabic_Name)
                .IsRequired(true)
                .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

            builder.Property(c => c.IsActive)
                .IsRequired(true);

            #endregion

            #region Audit Owned Type
            // Each audit property is given HasColumnName, so its column is named plainly, for
            // example CreatedBy rather than EF Core's default owned-type name Audit_CreatedBy.
            builder.OwnsOne(b => b.Audit, navigationBuilder =>
            {
                navigationBuilder
                    .Property(b => b.CreatedBy)
                    .IsRequired()
                    .HasColumnName("CreatedBy");

                navigationBuilder
                    .Property(b => b.CreationDate)
                    .IsRequired()
                    .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                    .HasColumnName("CreationDate");

                // ModifiedBy and ModificationDate are nullable, so a row that was never edited
                // stores nulls in both.
                navigationBuilder
                    .Property(b => b.ModifiedBy)
                    .IsRequired(false)
                    .HasColumnName("ModifiedBy");

                navigationBuilder
                    .Property(b => b.ModificationDate)
                    .IsRequired(false)
                    .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                    .HasColumnName("ModificationDate");
            });
            // Marks the owned Audit as required, so EF Core always materializes an Audit instance
            // instead of leaving it null when its columns are all null.
            builder.Navigation(e => e.Audit).IsRequired();
            #endregion

        }
    }
}
