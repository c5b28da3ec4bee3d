/*
 * Maps City to dbo.City with CityCode as the key. Both names are required and hold at most 250
 * characters, and each city belongs to one Country.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.Global;

namespace DAL.Recruitment.DbConfiguration;

public class CityConfig : IEntityTypeConfiguration<City>
{
    public void Configure(EntityTypeBuilder<City> builder)
    {

        builder.ToTable("City", "dbo");

        builder.HasKey(c => c.CityCode);

        builder.Property(c => c.Name)
            .IsRequired()
            .HasMaxLength(250);

        builder.Property(c => c.Arabic_Name)
            .IsRequired()
            .HasMaxLength(250);

        builder.Property(c => c.CountryCode)
            .IsRequired();

        // No OnDelete is set, and CountryCode is required, so EF Core makes this relationship
        // cascade by default.
        builder.HasOne(b => b.Country)
                .WithMany(b => b.Cities)
                .HasForeignKey(b => b.CountryCode);

    }
}
