/*
 * Maps nationalities onto dbo.Nationality, keyed by NationalityCode, and caps the lengths of the
 * four name columns.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    public class NationalityConfig : IEntityTypeConfiguration<Nationality>
    {
        public void Configure(EntityTypeBuilder<Nationality> builder)
        {
            builder.ToTable("Nationality", "dbo");

            builder.HasKey(c => c.NationalityCode);
            // Country names allow 150 characters and nationality names allow 30, so the database
            // rejects longer strings on save.
            builder.Property(e => e.Arabic_Name).HasMaxLength(30);
            builder.Property(e => e.CountryArabic_Name).HasMaxLength(150);
            builder.Property(e => e.CountryName).HasMaxLength(150);
            builder.Property(e => e.Name).HasMaxLength(30);

        }
    }
}
