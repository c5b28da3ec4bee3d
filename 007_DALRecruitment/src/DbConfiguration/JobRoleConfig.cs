/*
 * Maps JobRole to dbo.Rec_JobRole, keyed by JobRoleCode, with required English and Arabic names of
 * up to 100 characters. The Audit columns live in the same table.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;

namespace DAL.Recruitment.DbConfiguration
{
    public class JobRoleConfig : IEntityTypeConfiguration<JobRole>
    {
        public void Configure(EntityTypeBuilder<JobRole> builder)
        {
            builder.ToTable("Rec_JobRole", "dbo");
            builder.HasKey(c => c.JobRoleCode);

            builder.Property(c => c.Name).IsRequired().HasMaxLength(100);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(100);

            builder.OwnsOne(b => b.Audit);
            // CreatedBy falls back to the database default of 1 whenever an insert does not supply
            // a non-default value.
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).HasDefaultValueSql("((1))").IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasDefaultValueSql("getdate()").IsRequired();
            // ModificationDate is the one audit column allowed to be null, so rows that were never
            // edited can leave it empty.
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);
        }
    }
}
