/*
 * Maps CompanySize to Rec_CompanySize with required FromSize and ToSize values. It uses the same
 * owned Audit columns and database defaults as CompanyDomainConfig.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DAL.Recruitment.Entities;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel;

namespace DAL.Recruitment.DbConfiguration;

public class CompanySizeConfig : IEntityTypeConfiguration<CompanySize>
{

    public CompanySizeConfig()
    {

    }

    public void Configure(EntityTypeBuilder<CompanySize> builder)
    {
        builder.HasKey(e => e.CompanySizeCode);

        builder.ToTable("Rec_CompanySize");

        // Only the presence of each bound is enforced. Nothing in this mapping compares FromSize
        // with ToSize.
        builder.Property(c => c.FromSize)
            .IsRequired();

        builder.Property(c => c.ToSize)
            .IsRequired();

        builder.OwnsOne(b => b.Audit);

        builder.OwnsOne(b => b.Audit).Property(c => c.CreatedBy)
        .HasDefaultValueSql("((1))")
        .IsRequired();

        // getdate() supplies the creation time when none is given.
        builder.OwnsOne(b => b.Audit).Property(c => c.CreationDate)
            .IsRequired()
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
            .HasDefaultValueSql("getdate()");

        builder.OwnsOne(b => b.Audit).Property(c => c.ModificationDate)
            .IsRequired(false)
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

    }
}
