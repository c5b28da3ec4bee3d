/*
 * Maps EvaluationParameterChoice to dbo.Rec_EvaluationParameterChoice, giving each choice a
 * required description of up to 250 characters and one owning evaluation parameter.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    public class EvaluationParameterChoiceConfig : IEntityTypeConfiguration<EvaluationParameterChoice>
    {
        public void Configure(EntityTypeBuilder<EvaluationParameterChoice> builder)
        {
            builder.HasKey(e => e.EvaluationParameterChoiceCode);
            builder.ToTable("Rec_EvaluationParameterChoice", "dbo");
            builder.Property(e => e.Description).IsRequired().HasMaxLength(250);

            // With ClientSetNull, deleting a parameter clears the key on its tracked choices
            // instead of cascading in the database. HasConstraintName fixes the name of this
            // foreign key.
            builder.HasOne(d => d.EvaluationParameterCodeNavigation)
                .WithMany(p => p.EvaluationParameterChoices)
                .HasForeignKey(d => d.EvaluationParameterCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_EvaluationParameterChoice_Rec_EvaluationParameter");
        }
    }
}
