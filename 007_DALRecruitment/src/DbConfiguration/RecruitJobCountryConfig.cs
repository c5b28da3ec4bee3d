/*
 * Maps rows that pair a recruit job with a country to dbo.Rec_RecruitJobCountry. Each row is keyed
 * on its own code rather than on the pair, so nothing in this mapping stops the same job and
 * country from being stored twice.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    class RecruitJobCountryConfig : IEntityTypeConfiguration<RecruitJobCountry>
    {
        public void Configure(EntityTypeBuilder<RecruitJobCountry> builder)
        {
            builder.ToTable("Rec_RecruitJobCountry", "dbo");

            builder.HasKey(e => e.RecruitJobCountryCode);

            // Both sides use ClientSetNull, so neither a country delete nor a job delete cascades
            // to these rows in the database.
            builder.HasOne(d => d.CountryNavigation)
                .WithMany(p => p.RecruitJobCountries)
                .HasForeignKey(d => d.CountryCode)

                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitJobCountry_Country");

            builder.HasOne(d => d.RecruitJobNavigation)
                .WithMany(p => p.RecruitJobCountries)
                .HasForeignKey(d => d.RecruitJobCode)

                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitJobCountry_Rec_RecruitJob");
        }
    }
}
