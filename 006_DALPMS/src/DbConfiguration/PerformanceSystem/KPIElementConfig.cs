/*
 * Maps KPIElement to the KPIElements table in the PMS schema, with required bilingual names,
 * optional descriptions, two flag columns with database defaults, the owned Audit columns, and
 * restricted links to MeasureTool and KPICalculationMethod. KPIElementDepartmentConfig and
 * KPIElementUserTypeConfig attach their rows to this entity through KPIElementCode.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class KPIElementConfig : IEntityTypeConfiguration<KPIElement>
    {
        public void Configure(EntityTypeBuilder<KPIElement> builder)
        {
            builder.ToTable("KPIElements", "PMS");

            // Primary Key
            builder.HasKey(e => e.KPIElementCode);
            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
            // Both descriptions are nullable and capped by the _500_ constant, so an element may
            // be saved with neither language filled in.
            builder.Property(c => c.DescriptionAr).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.DescriptionEn).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.MeasureToolCode).IsRequired();
            // False is the CLR default for a bool, so EF leaves the column out of the INSERT and
            // the database default supplies false; both flags read false unless set to true.
            builder.Property(c => c.ISEnableReferenceRequest).HasDefaultValue(false);
            builder.Property(c => c.IsGeneral).HasDefaultValue(false);

            builder.OwnsOne(b => b.Audit);
            builder.Navigation(e => e.Audit).IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).HasColumnName("CreatedBy").IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).HasColumnName("ModifiedBy").IsRequired(false);
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("CreationDate").IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("ModificationDate").IsRequired(false);

            // Restrict on both links means a measure tool or calculation method that any element
            // still references cannot be deleted.
            builder.HasOne(d => d.MeasureTool)
                .WithMany(r => r.KPIElements)
                .HasForeignKey(d => d.MeasureToolCode)
                .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(d => d.KPICalculationMethod)
                .WithMany(r => r.KPIElements)
                .HasForeignKey(d => d.CalculationMethodCode)
                .OnDelete(DeleteBehavior.Restrict);


        }
    }
}
