/*
 * Maps the questions attached to an orientation into OrientationsQuestion. Each row ties one
 * Orientation, which lists its questions in OrientationsQuestions, to one question template, which
 * keeps no collection back to these rows.
 */
using DAL.AdditionalHR.Entities.Orientations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.Diagnostics.CodeAnalysis;

namespace DAL.AdditionalHR.DbConfiguration.Orientations
{
    public class OrientationsQuestionConfig : IEntityTypeConfiguration<OrientationsQuestion>
    {
        public void Configure(EntityTypeBuilder<OrientationsQuestion> entity)
        {
            entity.HasKey(e => e.OrientationQuestionCode);

            entity.ToTable("OrientationsQuestion");

            // Both links use ClientSetNull. Deleting a tracked Orientation or template sets the
            // matching code to null on the tracked questions and does not delete them, and the
            // database adds no cascade.
            entity.HasOne(d => d.OrientationCodeNavigation)
                .WithMany(p => p.OrientationsQuestions)
                .HasForeignKey(d => d.OrientationCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_dbo.OrientationsQuestion_Orientations");

            entity.HasOne(d => d.QuestionTemplateCodeNavigation)
                .WithMany()
                .HasForeignKey(d => d.QuestionTemplateCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_OrientationsQuestion_Rec_QuestionTemplate");
        }
    }
}
