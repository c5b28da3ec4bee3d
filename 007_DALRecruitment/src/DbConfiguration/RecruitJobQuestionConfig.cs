/*
 * Maps questions attached to a recruit job onto dbo.Rec_RecruitJobQuestion, linking each row to
 * its question template and its job; the answer configurations in this folder hang their rows off
 * this entity's key.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration;

public class RecruitJobQuestionConfig : IEntityTypeConfiguration<RecruitJobQuestion>
{
    public void Configure(EntityTypeBuilder<RecruitJobQuestion> builder)
    {
        builder.ToTable("Rec_RecruitJobQuestion", "dbo");

        builder.HasKey(e => e.RecruitJobQuestionCode);

        // The named constraints keep the database foreign key names fixed instead of using names
        // EF would generate by convention.
        builder.HasOne(d => d.QuestionTemplateNavigation).WithMany(p => p.RecruitJobQuestions)
            .HasForeignKey(d => d.QuestionTemplateCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_Rec_RecruitJobQuestion_Rec_QuestionTemplate");

        builder.HasOne(d => d.RecruitJobNavigation).WithMany(p => p.RecruitJobQuestions)
            .HasForeignKey(d => d.RecruitJobCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_Rec_RecruitJobQuestion_Rec_RecruitJob");
    }
}
