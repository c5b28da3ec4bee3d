/*
 * Maps CompetencySettingAttendance rows into PMS.CompetencySettingAttendance, each tied to one
 * competency setting and one appraisal setting period, with a required calculation date range and
 * an audit block. The audit values live in the same table through an owned type. Both parent
 * relationships use Restrict, so a parent cannot be removed while attendance rows reference it.
 */
using DAL.PMS.Entities;
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;


namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class CompetencySettingAttendanceConfig : IEntityTypeConfiguration<CompetencySettingAttendance>
    {
        public void Configure(EntityTypeBuilder<CompetencySettingAttendance> builder)
        {

            builder.ToTable("CompetencySettingAttendance", "PMS");
            
            builder.HasKey(e => e.CompetencySettingAttendanceCode);


            builder.Property(c => c.CompetencySettingCode).IsRequired();
            builder.Property(c => c.PeriodCode).IsRequired();
            // Both bounds of the date range are required and use the shared SQL datetime type
            // constant; by convention the column keeps the property name ClaculateFromDate as
            // written.
            builder.Property(c => c.ClaculateFromDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
            builder.Property(c => c.CalculateToDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();


            //Audit
            builder.OwnsOne(b => b.Audit);
            builder.Navigation(e => e.Audit).IsRequired();
            // HasColumnName drops the owner prefix: under EF Core's owned-type naming convention
            // this column would be Audit_CreatedBy, so here it is CreatedBy.
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).HasColumnName("CreatedBy").IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).HasColumnName("ModifiedBy").IsRequired(false);
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnName("CreationDate").IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnName("ModificationDate").IsRequired(false).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);



            builder.HasOne(d => d.AppraisalSettingPeriod)
                    .WithMany(r => r.CompetencySettingAttendances)
                    .HasForeignKey(d => d.PeriodCode)
                    .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(d => d.AppraisalCompetencySetting)
                    .WithMany(r => r.CompetencySettingAttendances)
                    .HasForeignKey(d => d.CompetencySettingCode)
                    .OnDelete(DeleteBehavior.Restrict);

            


        }
    }
}
