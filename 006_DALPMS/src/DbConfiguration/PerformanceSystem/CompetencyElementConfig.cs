/*
 * Maps CompetencyElement to PMS.CompetencyElements with a key, required English and Arabic names,
 * optional descriptions, and the owned Audit values flattened into columns of the same row. Unlike
 * Competency, both names here use the _500_ length constant. Its links to competencies are
 * configured in CompetencyElementCompetencyConfig.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global; 
using SharedKernel.Global.Entities;
using SharedKernel.PMS;


namespace DAL.PMS.DbConfiguration.PerformanceSystem;
public class CompetencyElementConfig : IEntityTypeConfiguration<CompetencyElement>
{
    public void Configure(EntityTypeBuilder<CompetencyElement> builder)
    {
        builder.ToTable("CompetencyElements", "PMS");

        builder.HasKey(e => e.CompetencyElementCode);

        // Names share the _500_ limit with the descriptions, so changing that constant resizes all
        // four columns together.
        builder.Property(c => c.Name)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields._500_);

        builder.Property(c => c.Arabic_Name)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields._500_);

        builder.Property(c => c.DescriptionAr)
            .IsRequired(false)
            .HasMaxLength(PropertiesLengthFields._500_);

        builder.Property(c => c.DescriptionEn)
            .IsRequired(false)
            .HasMaxLength(PropertiesLengthFields._500_);

        // ? Global Audit
        builder.OwnsOne(b => b.Audit);
        // A required Audit means every element must carry its audit values. HasColumnName keeps
        // the column names plain instead of the Audit_-prefixed defaults.
        builder.Navigation(e => e.Audit).IsRequired();
        builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy)
           .HasColumnName("CreatedBy")
           .IsRequired();
        builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy)
            .HasColumnName("ModifiedBy")
            .IsRequired(false);
        builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate)
            .HasColumnName("CreationDate")
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
            .IsRequired();

        // ModificationDate uses the same SQL date-time type as CreationDate but stays nullable.
        builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate)
            .HasColumnName("ModificationDate")
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
            .IsRequired(false);
    }
}
