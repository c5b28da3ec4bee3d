/*
 * Configures two tables under an appraisal setting. AppraisalSettingDetails holds rows tied to a
 * sub-evaluation, with KPI and competency percentages, a report and an employee filter.
 * AppraisalSettingDetailQuestions attaches question templates to a detail. A detail blocks
 * deletion of its setting, sub-evaluation or competency track, while its questions are removed
 * together with it.
 */
using DAL.PMS.DbEntitiesBase.PerformanceSystem;
using DAL.PMS.Entities;
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.PMS.DbConfiguration.PerformanceSystem;

public class AppraisalSettingDetailConfig : IEntityTypeConfiguration<AppraisalSettingDetail>
{
    

    public void Configure(EntityTypeBuilder<AppraisalSettingDetail> builder)
    {
        builder.ToTable("AppraisalSettingDetails", DataBaseSchema.PMS);

        builder.HasKey(e => e.AppraisalSettingDetailCode);

        builder.Property(c => c.AppraisalSettingCode)
            .IsRequired();

        builder.Property(c => c.SubEvaluationCode)
            .IsRequired();

        builder.Property(c => c.KPIPercentage)
            .IsRequired();

        builder.Property(c => c.CompetencyPercentage)
            .IsRequired();

        builder.Property(c => c.ReportCode)
            .IsRequired();

        builder.Property(c => c.SubmitCompetencySetting)
            .IsRequired()
            .HasDefaultValue(false);

        // Unbounded nvarchar with no IsRequired, so a filter of any length fits and the column's
        // nullability follows the property type.
        builder.Property(c => c.EmployeeFilter)
            .HasColumnType("nvarchar(max)");

        builder.HasOne(d => d.AppraisalSetting).WithMany(r => r.AppraisalSettingDetails).HasForeignKey(d => d.AppraisalSettingCode).OnDelete(DeleteBehavior.Restrict);
        builder.HasOne(d => d.SubEvaluation).WithMany(r => r.AppraisalSettingDetails).HasForeignKey(d => d.SubEvaluationCode).OnDelete(DeleteBehavior.Restrict);
        // CompetencyTrackCode is not marked required, and on the track side the inverse collection
        // is AppraisalSettingDetailCompetencies.
        builder.HasOne(d => d.CompetencyTrack).WithMany(r => r.AppraisalSettingDetailCompetencies).HasForeignKey(d => d.CompetencyTrackCode).OnDelete(DeleteBehavior.Restrict);
    }
}


public class AppraisalSettingDetailQuestionConfig : IEntityTypeConfiguration<AppraisalSettingDetailQuestion>
{


    public void Configure(EntityTypeBuilder<AppraisalSettingDetailQuestion> builder)
    {
        builder.ToTable("AppraisalSettingDetailQuestions", DataBaseSchema.PMS);

        builder.HasKey(x => x.AppraisalSettingDetailQuestionCode);


        // The default is raw SQL, so the database itself stores zero (false) when an insert leaves
        // this column out.
        builder.Property(e => e.IsMandatoryQuestion)
            .IsRequired()
            .HasDefaultValueSql("((0))");

        // Cascade means deleting a setting detail also deletes its questions. The Restrict link
        // below it keeps a question template from being deleted while any question uses it. Both
        // constraint names are set explicitly.
        builder.HasOne(d => d.AppraisalSettingDetails).WithMany(p => p.AppraisalSettingDetailQuestions)
            .HasForeignKey(d => d.AppraisalSettingDetailCode)
            .OnDelete(DeleteBehavior.Cascade)
            .HasConstraintName("FK_PMS_AppraisalSettingDetailQuestions_PMS_AppraisalSettingDetails");


        builder.HasOne(d => d.QuestionTemplates).WithMany(p => p.AppraisalSettingDetailQuestions)
            .HasForeignKey(d => d.QuestionTemplateCode)
            .OnDelete(DeleteBehavior.Restrict)
            .HasConstraintName("FK_PMS_AppraisalSettingDetailQuestions_Rec_QuestionTemplate");

    }
}
