/*
 * Maps numeric-range answers onto dbo.Rec_RecruitNumRangeAnswer, attaching each to one recruit job
 * question. Unlike its sibling answer configurations it sets no column rules, so types and
 * nullability follow the entity and EF conventions.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration;

public class RecruitNumRangeAnswerConfig : IEntityTypeConfiguration<RecruitNumRangeAnswer>
{
    public void Configure(EntityTypeBuilder<RecruitNumRangeAnswer> builder)
    {
        builder.ToTable("Rec_RecruitNumRangeAnswer", "dbo");

        builder.HasKey(e => e.RecruitNumRangeAnswerCode);

        builder.HasOne(d => d.RecruitJobQuestionNavigation).WithMany(p => p.RecruitNumRangeAnswers)
                .HasForeignKey(d => d.RecruitJobQuestionCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitNumRangeAnswer_Rec_RecruitJobQuestion");
    }
}
