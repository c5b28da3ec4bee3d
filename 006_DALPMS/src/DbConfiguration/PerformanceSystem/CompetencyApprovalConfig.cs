/*
 * Maps CompetencyApproval rows to the PMS.CompetencyApprovals table for EF Core. It sets the key
 * and marks the link codes, counter and status as required. The owned Audit values become plain
 * columns of the same table. Each approval is tied to an appraisal setting detail, a period and an
 * employee. All three links use ClientSetNull, so deleting one of those parents does not cascade
 * to approval rows in the database.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global; 
using SharedKernel.Global.Entities;
using SharedKernel.PMS;


namespace DAL.PMS.DbConfiguration.PerformanceSystem;
public class CompetencyApprovalConfig : IEntityTypeConfiguration<CompetencyApproval>
{
    public void Configure(EntityTypeBuilder<CompetencyApproval> builder)
    {
        builder.ToTable("CompetencyApprovals", "PMS");

        builder.HasKey(e => e.CompetencyApprovalCode);

        builder.Property(c => c.AppraisalSettingDetailCode)
            .IsRequired();
        builder.Property(c => c.AppraisalSettingPeriodCode)
            .IsRequired();
        builder.Property(c => c.EmployeeCode)
            .IsRequired();
        builder.Property(c => c.CountEvaluatorSubmited)
            .IsRequired();
        builder.Property(c => c.TrackCode)
            .IsRequired();
        builder.Property(c => c.Status)
            .IsRequired();
        // When an insert leaves EmpOpinionStatus at its CLR default, the database writes 0, so new
        // approvals start at 0 without the caller setting it.
        builder.Property(c => c.EmpOpinionStatus)
            .HasDefaultValue(0)
            .IsRequired();
        builder.Property(c => c.OpinionDate)
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

        // ? Global Audit
        builder.OwnsOne(b => b.Audit);
        // A required Audit means every approval row must carry audit values. Each later OwnsOne
        // call returns the same owned builder. HasColumnName drops the Audit_ prefix EF would
        // otherwise put on these column names.
        builder.Navigation(e => e.Audit).IsRequired();
        builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy)
           .HasColumnName("CreatedBy")
           .IsRequired();
        builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy)
            .HasColumnName("ModifiedBy")
            .IsRequired(false);
        builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate)
            .HasColumnName("CreationDate")
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
            .IsRequired();

        builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate)
            .HasColumnName("ModificationDate")
            .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
            .IsRequired(false);


        // Relationships
        builder.HasOne(d => d.AppraisalSettingDetail)
           .WithMany(r => r.CompetencyApprovals)
           .HasForeignKey(d => d.AppraisalSettingDetailCode)
           .OnDelete(DeleteBehavior.ClientSetNull);

        builder.HasOne(d => d.AppraisalSettingPeriod)
          .WithMany(r => r.CompetencyApprovals)
          .HasForeignKey(d => d.AppraisalSettingPeriodCode)
          .OnDelete(DeleteBehavior.ClientSetNull);

        // WithMany() takes no argument, so Employee keeps no collection of approvals and the link
        // can only be navigated from the approval side.
        builder.HasOne(d => d.Employee)
          .WithMany()
          .HasForeignKey(d => d.EmployeeCode)
          .OnDelete(DeleteBehavior.ClientSetNull);
    }
}
