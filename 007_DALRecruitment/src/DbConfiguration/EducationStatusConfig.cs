/*
 * Maps EducationStatus to dbo.EducationStatus with a code key and two required names. Each name is
 * limited to 255 characters by a literal rather than by the shared length constants.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    public class EducationStatusConfig : IEntityTypeConfiguration<EducationStatus>
    {
        public void Configure(EntityTypeBuilder<EducationStatus> builder)
        {


            builder.ToTable("EducationStatus", "dbo");
            builder.HasKey(c => c.EducationStatusCode);

            builder.Property(c => c.Name).IsRequired().HasMaxLength(255);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(255);
        }
    }
}
