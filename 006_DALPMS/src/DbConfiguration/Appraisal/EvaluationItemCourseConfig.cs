/*
 * Maps evaluation-item courses to an appraisal-schema table keyed by their own code. The employee,
 * evaluation category, evaluator and course columns are non-nullable, and no relationships are
 * configured for this entity.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class EvaluationItemCourseConfig : IEntityTypeConfiguration<Entities.Appraisal.EvaluationItemCourse>
{
    public void Configure(EntityTypeBuilder<Entities.Appraisal.EvaluationItemCourse> builder)
    {
        builder.ToTable(nameof(Entities.Appraisal.EvaluationItemCourse), DatabaseSettingsFields.AppraisalSchema);

        builder.HasKey(b => b.EvaluationItemCourseCode);

        //Prop
        builder.Property(p => p.EmployeeCode).IsRequired();
        builder.Property(p => p.EmployeeEvaluationCategoryCode).IsRequired();
        builder.Property(p => p.EvaluatedByEmpCode).IsRequired();
        builder.Property(p => p.CourseCode).IsRequired();
    }
}
