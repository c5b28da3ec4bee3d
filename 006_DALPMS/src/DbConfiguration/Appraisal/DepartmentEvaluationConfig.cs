/*
 * Maps department evaluations into the appraisal schema. Each row has a required, length-limited
 * department code, a required creation date, an optional modification date and a link to its
 * evaluation type. Its categories are attached from DepartmentEvaluationCategoryConfig.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class DepartmentEvaluationConfig : IEntityTypeConfiguration<DepartmentEvaluation>
{
    public void Configure(EntityTypeBuilder<DepartmentEvaluation> builder)
    {
        builder.ToTable(nameof(DepartmentEvaluation), DatabaseSettingsFields.AppraisalSchema);
        builder.HasKey(x => x.DepartmentEvaluationCode);
        builder.Property(b => b.DepartmentCode).IsRequired().HasMaxLength(PropertiesLengthFields._20_);
        builder.Property(b => b.CreationDateHijri).IsRequired().HasMaxLength(PropertiesLengthFields._10_);
        // Unlike the creation date, this column allows nulls, so an insert does not have to supply
        // it.
        builder.Property(b => b.ModificationDateHijri).IsRequired(false).HasMaxLength(PropertiesLengthFields._10_);
        builder.HasOne(r => r.EvaluationType).WithMany(r => r.DepartmentsEvaluation).HasForeignKey(f => f.EvaluationTypeCode);

    }
}
