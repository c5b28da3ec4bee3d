/*
 * Maps competency type setting questions to the PMS.CompetencyTypeSettingQuestions table, keyed by
 * CompetencyTypeSettingQuestionCode, and links each row to its setting detail and to a question
 * template.
 */
using DAL.PMS.Entities;
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class CompetencyTypeSettingQuestionConfig: IEntityTypeConfiguration<CompetencyTypeSettingQuestion>
    {
        public void Configure(EntityTypeBuilder<CompetencyTypeSettingQuestion> builder)
        {
            builder.ToTable("CompetencyTypeSettingQuestions", "PMS");
            builder.HasKey(x => x.CompetencyTypeSettingQuestionCode);
            // When a row is inserted without this column, the database default stores false.
            builder.Property(e => e.IsMandatoryQuestion).IsRequired().HasDefaultValueSql("((0))");
            // Deleting a setting detail also deletes all of its questions.
            builder.HasOne(x => x.CompetencyTypeSettingDetails).WithMany(d => d.CompetencyTypeSettingQuestions).HasForeignKey(x => x.CompetencyTypeSettingDetailCode)
                .OnDelete(DeleteBehavior.Cascade).HasConstraintName("FK_PMS_CompetencyTypeSettingQuestions_PMS_CompetencyTypeSettingDetails");
            // Restrict blocks deleting a question template while any question still references it.
            builder.HasOne(x => x.QuestionTemplates).WithMany(q => q.CompetencyTypeSettingQuestions).HasForeignKey(x => x.QuestionTemplateCode)
                .HasConstraintName("FK_PMS_CompetencyTypeSettingQuestions_Rec_QuestionTemplate").OnDelete(DeleteBehavior.Restrict);
        }
    }
}
