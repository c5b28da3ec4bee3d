/*
 * Maps Competency to PMS.Competencies with its key, required English and Arabic names, and
 * optional descriptions in both languages. The shared Audit block is stored as columns of the same
 * table. No relationships are configured here; the links to types and elements are set up from the
 * join entities' configurations.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global; 
using SharedKernel.Global.Entities;
using SharedKernel.PMS;


namespace DAL.PMS.DbConfiguration.PerformanceSystem;
public class CompetencyConfig : IEntityTypeConfiguration<Competency>
{
    public void Configure(EntityTypeBuilder<Competency> builder)
    {
        builder.ToTable("Competencies", "PMS");

        builder.HasKey(e => e.CompetencyCode);

        // Name and Arabic_Name are both required and each has its own length constant, while both
        // descriptions share _500_.
        builder.Property(c => c.Name)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields.NameMaxLength);

        builder.Property(c => c.Arabic_Name)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

        builder.Property(c => c.DescriptionAr)
            .IsRequired(false)
            .HasMaxLength(PropertiesLengthFields._500_);

        builder.Property(c => c.DescriptionEn)
            .IsRequired(false)
            .HasMaxLength(PropertiesLengthFields._500_);

        // ? Global Audit
        builder.OwnsOne(b => b.Audit);
        // The required Audit navigation makes the owned values exist on every competency row.
        // CreatedBy and CreationDate are non-null, while ModifiedBy and ModificationDate may be
        // null.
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

        builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate)
            .HasColumnName("ModificationDate")
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
            .IsRequired(false);
    }
}
