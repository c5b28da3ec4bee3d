/*
 * Maps VisaStatus to dbo.Rec_VisaStatus, keyed by VisaStatusCode. Both names are capped at a
 * literal 100 characters, and the owned Audit's creator and creation date can be filled by the
 * database.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.DbConfiguration
{
    public class VisaStatusConfig : IEntityTypeConfiguration<VisaStatus>
    {
        public void Configure(EntityTypeBuilder<VisaStatus> builder)
        {
            builder.ToTable("Rec_VisaStatus", "dbo");
            builder.HasKey(c => c.VisaStatusCode);
            builder.Property(c => c.Name).IsRequired().HasMaxLength(100);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(100);

            //Audit
            builder.OwnsOne(b => b.Audit);
            // No column names are given, so the owned properties keep EF's default Audit_-prefixed
            // names; CreatedBy falls back to 1 when an insert omits it.
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.CreatedBy)
                .IsRequired()
                .HasDefaultValueSql("((1))");


            // getdate() stamps server time when EF leaves CreationDate out of the insert.
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.CreationDate)
                .IsRequired()
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .HasDefaultValueSql("getdate()");

            builder.OwnsOne(b => b.Audit)
                .Property(b => b.ModificationDate)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .IsRequired(false);
        }
    }
}
