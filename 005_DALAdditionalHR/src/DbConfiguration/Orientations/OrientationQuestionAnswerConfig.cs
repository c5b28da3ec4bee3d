/*
 * Maps an employee's answers to orientation questions into the OrientationQuestionAnswer table.
 * Each row points to one employee, one orientation and one question template, and the answer text
 * is limited to 250 characters.
 */
using DAL.AdditionalHR.Entities.Orientations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.Diagnostics.CodeAnalysis;

namespace DAL.AdditionalHR.DbConfiguration.Orientations
{
    public class OrientationQuestionAnswerConfig : IEntityTypeConfiguration<OrientationQuestionAnswer>
    {
        public void Configure(EntityTypeBuilder<OrientationQuestionAnswer> entity)
        {
            entity.HasKey(e => e.OrientationQuestionAnswerCode);

            entity.ToTable("OrientationQuestionAnswer");

            entity.Property(e => e.QuestionAnswer).HasMaxLength(250);

            // WithMany() has no argument here, so Employee, Orientation and the question template
            // carry no collection of answers, and answers can be reached only from this side. All
            // three links use ClientSetNull: deleting a tracked principal sets the key to null on
            // the tracked answers, and the database takes no cascade action.
            entity.HasOne(d => d.EmployeCodeNavigation)
                .WithMany()
                .HasForeignKey(d => d.EmployeCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_OrientationQuestionAnswer_Employees");

            entity.HasOne(d => d.OrientationCodeNavigation)
                .WithMany()
                .HasForeignKey(d => d.OrientationCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_OrientationQuestionAnswer_Orientations");

            entity.HasOne(d => d.QuestionTemplateCodeNavigation)
                .WithMany()
                .HasForeignKey(d => d.QuestionTemplateCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_OrientationQuestionAnswer_Rec_QuestionTemplate");
        }
    }
}
