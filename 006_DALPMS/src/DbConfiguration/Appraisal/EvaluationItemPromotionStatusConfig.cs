/*
 * Maps evaluation-item promotion statuses to an appraisal-schema table. Each row links to one
 * promotion status and one employee evaluation category, and each of those holds a collection of
 * these rows.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;
using Entities = DAL.PMS.Entities.Appraisal;

public class EvaluationItemPromotionStatusConfig : IEntityTypeConfiguration<Entities.EvaluationItemPromotionStatus>
{
    public void Configure(EntityTypeBuilder<Entities.EvaluationItemPromotionStatus> builder)
    {
        builder.ToTable(nameof(Entities.EvaluationItemPromotionStatus), DatabaseSettingsFields.AppraisalSchema);

        builder.HasKey(b => b.EvaluationItemPromotionStatusCode);

        //Prop
        builder.Property(p => p.EmployeeCode).IsRequired();
        builder.Property(p => p.EmployeeEvaluationCategoryCode).IsRequired();
        builder.Property(p => p.EvaluatedByEmpCode).IsRequired();
        builder.Property(p => p.PromotionStatusCode).IsRequired();

        /* Relationship */
        builder.HasOne(r => r.PromotionStatus)
               .WithMany(r => r.EvaluationItemPromotionStatus)
               .HasForeignKey(f => f.PromotionStatusCode);

        // Both relationships use the required code columns above as foreign keys, so every row
        // must point at an existing promotion status and an existing category.
        builder.HasOne(r => r.EmployeeEvaluationCategory)
               .WithMany(r => r.EvaluationItemPromotionStatus)
               .HasForeignKey(f => f.EmployeeEvaluationCategoryCode);
    }
}
