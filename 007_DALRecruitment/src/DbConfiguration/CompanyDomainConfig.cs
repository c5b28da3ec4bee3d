/*
 * Maps CompanyDomain to Rec_CompanyDomain with required English and Arabic names of up to 100
 * characters. Its owned Audit value is stored as columns in the same table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DAL.Recruitment.Entities;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel;

namespace DAL.Recruitment.DbConfiguration;

public class CompanyDomainConfig : IEntityTypeConfiguration<CompanyDomain>
{

    public CompanyDomainConfig()
    {

    }

    public void Configure(EntityTypeBuilder<CompanyDomain> builder)
    {
        builder.HasKey(e => e.CompanyDomainCode);

        builder.ToTable("Rec_CompanyDomain");

        builder.Property(e => e.Arabic_Name)
            .IsRequired()
            .HasMaxLength(100);

        builder.Property(e => e.Name)
            .IsRequired()
            .HasMaxLength(100);

        // Calling OwnsOne again on the same navigation returns the same owned-type builder. The
        // following lines therefore add settings to one Audit mapping rather than creating new
        // ones.
        builder.OwnsOne(b => b.Audit);

        // If CreatedBy is left at its CLR default, it is left out of the INSERT and the SQL
        // default applies.
        builder.OwnsOne(b => b.Audit).Property(c => c.CreatedBy)
        .HasDefaultValueSql("((1))")
        .IsRequired();

        // CreationDate is filled by getdate() when it is not set. ModificationDate below is
        // allowed to be null.
        builder.OwnsOne(b => b.Audit).Property(c => c.CreationDate)
            .IsRequired()
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
            .HasDefaultValueSql("getdate()");

        builder.OwnsOne(b => b.Audit).Property(c => c.ModificationDate)
            .IsRequired(false)
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

    }
}
