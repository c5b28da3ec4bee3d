/*
 * Maps the ReasonsRejectHiring lookup to Rec_ReasonsRejectHiring in the model's default schema.
 * The lookup has required English and Arabic names and an owned Audit value. Audit's columns sit
 * in this same table, and database defaults supply the creator and creation time when an insert
 * leaves them out.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;

namespace DAL.Recruitment.DbConfiguration
{
    /// <summary>
    /// Database table configuration for the ReasonsRejectHiring entity.
    /// </summary>
    public class ReasonsRejectHiringConfig : IEntityTypeConfiguration<Entities.ReasonsRejectHiring>
    {
        public void Configure(EntityTypeBuilder<Entities.ReasonsRejectHiring> builder)
        {
            builder.HasKey(e => e.RejectHiringCode);
            builder.ToTable("Rec_ReasonsRejectHiring");

            builder.Property(e => e.Arabic_Name)
                .IsRequired()
                .HasMaxLength(100);

            builder.Property(e => e.Name)
                .IsRequired()
                .HasMaxLength(100);

            // OwnsOne stores Audit's properties as extra columns of this table instead of in a
            // separate table, so they are read and written with every reason row.
            builder.OwnsOne(b => b.Audit, sa =>
            {
                // The SQL default of 1 applies only when EF omits the column from the INSERT. EF
                // omits it when the property still holds its CLR default.
                sa.Property(b => b.CreatedBy).HasDefaultValueSql("((1))")
                                             .IsRequired();

                // getdate() stamps the database server's current time.
                sa.Property(b => b.CreationDate).IsRequired()
                                             .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                                             .HasDefaultValueSql("getdate()");

                // ModificationDate is optional, so a row may carry no value here.
                sa.Property(b => b.ModificationDate).IsRequired(false)
                                                    .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

            });
        }
    }
}
