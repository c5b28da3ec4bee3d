/*
 * Maps the QuestionTemplatePositions entity to dbo.Rec_QuestionTemplatePositions as link rows,
 * each joining one position to one question template under its own QuestionTemplatePositionCode
 * key. EF Core runs Configure once while building the model. Both foreign keys get named
 * constraints and client-side set-null deletion.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    /// <summary>
    /// Database table configuration for the QuestionTemplatePositions entity.
    /// </summary>
    public class QuestionTemplatePositionsConfig : IEntityTypeConfiguration<Entities.QuestionTemplatePositions>
    {
        public void Configure(EntityTypeBuilder<Entities.QuestionTemplatePositions> builder)
        {
            builder.ToTable("Rec_QuestionTemplatePositions", "dbo");

            builder.HasKey(c => c.QuestionTemplatePositionCode);


            // ClientSetNull puts no cascade on the database constraint. EF nulls PositionCode only
            // on link rows it is tracking, so the database refuses to delete a Position that
            // untracked rows still reference.
            builder.HasOne(d => d.PositionNavigation)
                .WithMany(p => p.QuestionTemplatePositions)
                .HasForeignKey(d => d.PositionCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_QuestionTemplatePositions_Positions");


            // The same delete rule applies toward QuestionTemplate, whose
            // QuestionTemplatePositions collection holds these rows.
            builder.HasOne(d => d.QuestionTemplateNavigation)
              .WithMany(p => p.QuestionTemplatePositions)
              .HasForeignKey(d => d.QuestionTemplateCode)
              .OnDelete(DeleteBehavior.ClientSetNull)
              .HasConstraintName("FK_QuestionTemplatePositions_Rec_QuestionTemplate");
        }
    }
}
