/*
 * Maps evaluation-item comments to a table in the appraisal schema. The table has one key column,
 * and the employee, evaluation category, evaluator and comment columns are all non-nullable.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class EvaluationItemCommentConfig : IEntityTypeConfiguration<Entities.Appraisal.EvaluationItemComment>
{
    public void Configure(EntityTypeBuilder<Entities.Appraisal.EvaluationItemComment> builder)
    {
        // The table name comes from nameof, so renaming the entity class also renames the table.
        builder.ToTable(nameof(Entities.Appraisal.EvaluationItemComment), DatabaseSettingsFields.AppraisalSchema);

        builder.HasKey(b => b.EvaluationItemCommentCode);

        //Prop
        builder.Property(p => p.EmployeeCode).IsRequired();
        builder.Property(p => p.EmployeeEvaluationCategoryCode).IsRequired();
        builder.Property(p => p.EvaluatedByEmpCode).IsRequired();
        builder.Property(p => p.Comment).IsRequired();
        // The database default is false, so a comment is hidden from the employee unless the flag
        // is set.
        builder.Property(p => p.IsShowForEmployee).HasDefaultValue(false).IsRequired();
    }
}
