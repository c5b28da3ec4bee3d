/*
 * Maps the Location entity to the "Location" table for Entity Framework Core when the model is
 * built and this configuration is applied. It sets the key, string column lengths, a `datetime`
 * column type and a database default. Properties without a call here keep EF Core's conventions.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
namespace SharedKernel.DAL.DbConfiguration
{
    public class LocationConfig : IEntityTypeConfiguration<Location>
    {
        public void Configure(EntityTypeBuilder<Location> builder)
        {
            // The anonymous type holds a single member, so the key is just LocationCode, not a
            // composite key.
            builder.HasKey(e => new { e.LocationCode });
            // Without this call the table name would follow EF Core's naming convention rather
            // than this fixed name.
            builder.ToTable("Location");

            // HasMaxLength sets the column size in the generated schema. EF Core does not check
            // string length before saving, so an overlong value fails at the database.
            builder.Property(e => e.ArabicCompanyAddress).HasMaxLength(100);

            builder.Property(e => e.ArabicCompanyArea).HasMaxLength(50);

            // The column name equals the property name, so this rename changes nothing unless the
            // property is renamed later.
            builder.Property(e => e.Arabic_Name)
                       .HasMaxLength(200).HasColumnName("Arabic_Name");

            builder.Property(e => e.Area).HasMaxLength(100);

            builder.Property(e => e.AsBe).HasMaxLength(100);

            builder.Property(e => e.BuildingNumber).HasMaxLength(50);

            builder.Property(e => e.City).HasMaxLength(100);

            // The database supplies 0 only when the insert omits the column. EF Core omits it when
            // the property holds its CLR default.
            builder.Property(e => e.Closed)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.CompanyArabicName).HasMaxLength(50);

            builder.Property(e => e.CompanyName).HasMaxLength(60);

            builder.Property(e => e.Confess).HasMaxLength(100);

            builder.Property(e => e.GMArabicName)
                       .HasMaxLength(60).HasColumnName("GMArabicName");

            builder.Property(e => e.GMEnglishName)
                       .HasMaxLength(50).HasColumnName("GMEnglishName");

            builder.Property(e => e.HrManager).HasMaxLength(100);

            builder.Property(e => e.Insurnumber).HasMaxLength(100);

            builder.Property(e => e.LocationLogo).HasMaxLength(150);

            builder.Property(e => e.LowStatus).HasMaxLength(100);

            // SQL Server `datetime` has less precision than `datetime2` and starts at 1753, so
            // earlier dates are rejected.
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
