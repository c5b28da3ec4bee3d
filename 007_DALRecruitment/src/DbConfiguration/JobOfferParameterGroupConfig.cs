/*
 * Maps JobOfferParameterGroup to dbo.Rec_JobOfferParameterGroup, keyed by
 * JobOfferParameterGroupCode, with both names required. Its Audit values are stored as owned
 * columns in the same row.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;

namespace DAL.Recruitment.DbConfiguration
{
    public class JobOfferParameterGroupConfig : IEntityTypeConfiguration<JobOfferParameterGroup>
    {
        public void Configure(EntityTypeBuilder<JobOfferParameterGroup> builder)
        {
            builder.ToTable("Rec_JobOfferParameterGroup", "dbo");
            builder.HasKey(c => c.JobOfferParameterGroupCode);

            builder.Property(c => c.Name).IsRequired().HasMaxLength(100);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(100);

            // Repeating OwnsOne for Audit reuses this one ownership rather than adding a second
            // owned type.
            builder.OwnsOne(b => b.Audit);
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).HasDefaultValueSql("((1))").IsRequired();
            // When CreationDate is left at its default, EF omits it on insert and getdate() stamps
            // the database server's current time.
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasDefaultValueSql("getdate()").IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);
        }
    }
}
