/*
 * Maps JobType to dbo.Rec_JobType, keyed by JobTypeCode, with required names capped at 100
 * characters. It keeps the Audit owned values in the same row.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;

namespace DAL.Recruitment.DbConfiguration
{
    public class JobTypeConfig : IEntityTypeConfiguration<JobType>
    {
        public void Configure(EntityTypeBuilder<JobType> builder)
        {
            builder.ToTable("Rec_JobType", "dbo");
            builder.HasKey(c => c.JobTypeCode);

            builder.Property(c => c.Name).IsRequired().HasMaxLength(100);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(100);

            builder.OwnsOne(b => b.Audit);
            // A CreatedBy left at 0 on a new JobType is not sent, so the column receives the
            // database default of 1.
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).HasDefaultValueSql("((1))").IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasDefaultValueSql("getdate()").IsRequired();
            // CreationDate and ModificationDate share the DateTime column type defined in
            // SharedKernel; only ModificationDate may be null.
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);
        }
    }
}
