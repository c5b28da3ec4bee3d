/*
 * Maps KPIElementUserType, which links a KPIElement to a user type code, to the KPIElementUserType
 * table in the PMS schema, keyed by KPIElementUserTypeCode.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class KPIElementUserTypeConfig: IEntityTypeConfiguration<KPIElementUserType>
    {
        public void Configure(EntityTypeBuilder<KPIElementUserType> builder)
        {
            builder.ToTable("KPIElementUserType", "PMS");

            // Primary Key
            builder.HasKey(e => e.KPIElementUserTypeCode);
            builder.Property(c => c.UserTypeCode).IsRequired();

            // Restrict blocks deleting a KPIElement while user type rows still point at it through
            // KPIElementCode.
            builder.HasOne(d => d.KPIElements)
         .WithMany(r => r.KPIElementUserType)
         .HasForeignKey(d => d.KPIElementCode)
         .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
