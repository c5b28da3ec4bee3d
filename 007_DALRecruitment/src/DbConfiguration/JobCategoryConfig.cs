/*
 * Maps JobCategory to the dbo.Rec_JobCategory table for Entity Framework Core, keyed by
 * JobCategoryCode, with its English and Arabic names required. Its owned Audit values are stored
 * as columns of the same table.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;

namespace DAL.Recruitment.DbConfiguration
{
    public class JobCategoryConfig : IEntityTypeConfiguration<JobCategory>
    {
        public void Configure(EntityTypeBuilder<JobCategory> builder)
        {
            builder.ToTable("Rec_JobCategory", "dbo");
            builder.HasKey(c => c.JobCategoryCode);

            builder.Property(c => c.Name).IsRequired().HasMaxLength(100);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(100);

            // Each later OwnsOne call returns this same Audit ownership, so each one only adds
            // settings to a single mapping.
            builder.OwnsOne(b => b.Audit);
            // An insert that leaves CreatedBy at its CLR default has its value omitted, so the
            // database fills in 1.
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).HasDefaultValueSql("((1))").IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasDefaultValueSql("getdate()").IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);

        }
    }
}
