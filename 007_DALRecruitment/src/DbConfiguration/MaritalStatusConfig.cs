/*
 * Maps MaritalStatus to dbo.MaritalStatus keyed by MaritalCode. The English and Arabic names are
 * optional and capped at 30 characters each.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    public class MaritalStatusConfig : IEntityTypeConfiguration<MaritalStatus>
    {
        public void Configure(EntityTypeBuilder<MaritalStatus> builder)
        {
            builder.HasKey(e => e.MaritalCode);

            builder.ToTable("MaritalStatus", "dbo");

            builder.Property(e => e.Name).HasMaxLength(30);
            builder.Property(e => e.Arabic_Name).HasMaxLength(30);

        }
    }
}
