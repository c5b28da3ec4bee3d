/*
 * Maps KPIElementDepartment, which pairs one KPIElement with a department code, to the
 * KPIElementDepartments table in the PMS schema, keyed by KPIElementDepartmentCode.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class KPIElementDepartmentConfig: IEntityTypeConfiguration<KPIElementDepartment>
    {
        public void Configure(EntityTypeBuilder<KPIElementDepartment> builder)
        {


            builder.ToTable("KPIElementDepartments", "PMS");

            // Primary Key
            builder.HasKey(e => e.KPIElementDepartmentCode);
            // DepartmentCode is a required string capped by the _20_ constant and is set up here
            // only as a plain column, not as a foreign key.
            builder.Property(c => c.DepartmentCode).IsRequired().HasMaxLength(PropertiesLengthFields._20_);
            builder.Property(c => c.KPIElementCode).IsRequired();

            // Restrict blocks deleting a KPIElement while department rows still point at it.
            builder.HasOne(d => d.KPIElement)
          .WithMany(r => r.KPIElementDepartments)
          .HasForeignKey(d => d.KPIElementCode)
          .OnDelete(DeleteBehavior.Restrict);


        }
    }
}
