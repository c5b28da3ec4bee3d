/*
 * Maps EvaluationInterviewStage to dbo.Rec_EvaluationInterviewStage, where each row links one
 * evaluation parameter to one personal interview stage. The class has no access modifier, so it is
 * internal to its assembly.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    class EvaluationInterviewStageConfig : IEntityTypeConfiguration<EvaluationInterviewStage>
    {
        public void Configure(EntityTypeBuilder<EvaluationInterviewStage> builder)
        {
            builder.HasKey(e => e.EvaluationInterviewStageCode);
            builder.ToTable("Rec_EvaluationInterviewStage", "dbo");
            // Both relationships use ClientSetNull with named constraints: deleting a parameter or
            // a stage nulls the key only on tracked rows, and the database does not cascade.
            builder.HasOne(d => d.EvaluationParameterNavigation)
                .WithMany(p => p.EvaluationInterviewStages)
                .HasForeignKey(d => d.EvaluationParameterCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_EvaluationInterviewStage_Rec_EvaluationParameter");

            builder.HasOne(d => d.PersonalInterviewStagesNavigation)
                .WithMany(p => p.EvaluationInterviewStages)
                .HasForeignKey(d => d.PersonalInterviewStageCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_EvaluationInterviewStage_Rec_PersonalInterviewStages");
        }
    }
}
