/*
 * Maps Country to dbo.Country, keyed by CountryCode, with required 250-character English and
 * Arabic names. The City relationship is configured from the City side.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.Global;

namespace DAL.Recruitment.DbConfiguration;

public class CountryConfig : IEntityTypeConfiguration<Country>
{
    public void Configure(EntityTypeBuilder<Country> builder)
    {
        builder.ToTable("Country", "dbo");

        builder.HasKey(c => c.CountryCode);

        builder.Property(c => c.Name)
            .IsRequired()
            .HasMaxLength(250);

        builder.Property(c => c.Arabic_Name)
            .IsRequired()
            .HasMaxLength(250);

    }
}
