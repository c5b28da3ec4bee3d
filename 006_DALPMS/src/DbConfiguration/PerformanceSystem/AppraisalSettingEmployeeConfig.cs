/*
 * Maps the AppraisalSettingEmployee entity to the PMS.AppraisalSettingEmployees table for Entity
 * Framework Core. Each row links one employee to one appraisal setting and one sub-evaluation. The
 * model builder calls Configure while it builds the context's model.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class AppraisalSettingEmployeeConfig : IEntityTypeConfiguration<AppraisalSettingEmployee>
    {
        public void Configure(EntityTypeBuilder<AppraisalSettingEmployee> builder)
        {
            builder.ToTable("AppraisalSettingEmployees", "PMS");
            builder.HasKey(e => e.AppraisalSettingEmployeeCode);

            builder.Property(c => c.AppraisalSettingCode).IsRequired();
            builder.Property(c => c.EmployeeCode).IsRequired();
            builder.Property(c => c.SubEvaluationCode).IsRequired();
            builder.Property(c => c.SubjectToEvaluate).IsRequired();
            // Reason may be null; when present, its length is capped by
            // PropertiesLengthFields._500_.
            builder.Property(c => c.Reason).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);

            // WithMany() names no collection, so this relationship can only be navigated from this
            // entity.
            builder.HasOne(d => d.Employee)
            .WithMany()
            .HasForeignKey(d => d.EmployeeCode)
            .OnDelete(DeleteBehavior.Restrict);

            // Restrict means an appraisal setting that still has these rows cannot be deleted; the
            // delete is refused rather than cascaded.
            builder.HasOne(d => d.AppraisalSetting)
            .WithMany(r => r.AppraisalSettingEmployees)
            .HasForeignKey(d => d.AppraisalSettingCode)
            .OnDelete(DeleteBehavior.Restrict);

            builder.HasOne(d => d.SubEvaluation)
            .WithMany(r => r.AppraisalSettingEmployees)
            .HasForeignKey(d => d.SubEvaluationCode)
            .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
