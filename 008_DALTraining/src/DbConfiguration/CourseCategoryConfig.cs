/*
 * Maps CourseCategory to Training.CourseCategories, with its code as the key, two required
 * length-limited names, and an owned Audit stored in the same table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.Training;
using DAL.Training.Entities;

namespace DAL.Training.DbConfiguration
{
    public class CourseCategoryConfig : IEntityTypeConfiguration<CourseCategory>
    {
        public void Configure(EntityTypeBuilder<CourseCategory> builder)
        {
            builder.ToTable("CourseCategories", "Training");

            builder.HasKey(e => e.CourseCategoryCode);


            #region Properties configuration

            builder.Property(c => c.Name)
                .IsRequired(true)
                .HasMaxLength(PropertiesLengthFields.NameMaxLength);

            builder.Property(c => c.Arabic_Name)
                .IsRequired(true)
                .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

            #endregion


            #region Audit Owned Type
            // OwnsOne returns the same ownership builder on every call, so the repeated calls
            // below all configure the one Audit type; this first call on its own only declares the
            // ownership.
            builder.OwnsOne(b => b.Audit);
            // No HasColumnName is set, so the audit columns take EF Core's default owned-type
            // names such as Audit_CreatedBy, and ModifiedBy is left to conventions.
            builder.OwnsOne(b => b.Audit)
                    .Property(b => b.CreatedBy)
                    .IsRequired();
            builder.OwnsOne(b => b.Audit)
                    .Property(b => b.CreationDate)
                    .IsRequired()
                    .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            builder.OwnsOne(b => b.Audit)
                    .Property(b => b.ModificationDate)
                    .IsRequired(false)
                    .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

            #endregion
        }
    }
}
