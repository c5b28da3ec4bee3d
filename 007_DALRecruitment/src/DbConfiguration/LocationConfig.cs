/*
 * Maps Location to dbo.Location keyed by LocationCode and caps the length of its text columns.
 * None of the listed properties is marked required, so each one's nullability follows its CLR
 * type, and unlisted properties keep EF Core conventions.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DAL.Recruitment.Entities;

namespace DAL.Recruitment.DbConfiguration
{
    public class LocationConfig : IEntityTypeConfiguration<Location>
    {
        public void Configure(EntityTypeBuilder<Location> builder)
        {
            builder.HasKey(e => e.LocationCode);

            builder.ToTable("Location", "dbo");

            // HasMaxLength sets the column size in the model. EF does not check it before saving,
            // so a longer value fails at the database instead.
            builder.Property(e => e.ArabicCompanyAddress).HasMaxLength(100);

            builder.Property(e => e.ArabicCompanyArea).HasMaxLength(50);

            builder.Property(e => e.Arabic_Name).HasMaxLength(200);

            builder.Property(e => e.Area).HasMaxLength(100);

            builder.Property(e => e.AsBe).HasMaxLength(100);

            builder.Property(e => e.BuildingNumber).HasMaxLength(50);

            builder.Property(e => e.City).HasMaxLength(100);

            // The ((0)) default applies when an insert omits Closed, which EF does when the value
            // equals its CLR default.
            builder.Property(e => e.Closed).HasDefaultValueSql("((0))");

            builder.Property(e => e.CompanyArabicName).HasMaxLength(50);

            builder.Property(e => e.CompanyName).HasMaxLength(60);

            builder.Property(e => e.Confess).HasMaxLength(100);

            builder.Property(e => e.HrManager).HasMaxLength(100);

            builder.Property(e => e.Insurnumber).HasMaxLength(100);

            builder.Property(e => e.LocationLogo).HasMaxLength(150);

            builder.Property(e => e.LowStatus).HasMaxLength(100);

            // MyDate is stored as datetime rather than EF Core's usual datetime2, so it takes the
            // narrower range and precision of datetime.
            builder.Property(e => e.MyDate).HasColumnType("datetime");

            builder.Property(e => e.Name).HasMaxLength(200);

            builder.Property(e => e.Office).HasMaxLength(100);

            builder.Property(e => e.Section).HasMaxLength(100);

            builder.Property(e => e.StreetName).HasMaxLength(100);

            builder.Property(e => e.Telephone).HasMaxLength(50);

            builder.Property(e => e.Village).HasMaxLength(100);

        }
    }
}
