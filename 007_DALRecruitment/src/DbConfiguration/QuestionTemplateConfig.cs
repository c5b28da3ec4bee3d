/*
 * Maps question templates onto Rec_QuestionTemplate with a required description, optional Arabic
 * text, flags that have database defaults, optional type codes, a question-type link and an owned
 * audit block.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;

namespace DAL.Recruitment.DbConfiguration
{
    public class QuestionTemplateConfig : IEntityTypeConfiguration<QuestionTemplate>
    {
        public void Configure(EntityTypeBuilder<QuestionTemplate> builder)
        {

            builder.HasKey(e => e.QuestionTemplateCode);

            builder.ToTable("Rec_QuestionTemplate");

            // In the database, IsActive defaults to 1 and IsDefaultForPMS to 0. EF omits a
            // property from the INSERT while it holds its CLR default, and the column default
            // fills it.
            builder.Property(e => e.IsActive)
                .IsRequired(true)
                .HasDefaultValueSql("((1))");
            builder.Property(e => e.IsDefaultForPMS)
                .IsRequired(true)
                .HasDefaultValueSql("((0))");

            // Element and evaluation type codes are nullable, so a template can have neither.
            builder.Property(e => e.ElementTypeCode).IsRequired(false);
            
            builder.Property(e => e.EvaluationTypeCode).IsRequired(false);

            builder.Property(e => e.QuestionDescription)
                .IsRequired()
                .HasMaxLength(250);

            builder.Property(e => e.QuestionDescription_Arabic)
                .HasMaxLength(250);

            // Templates form the many side under a question type, and the answer tables in turn
            // hang off this entity through QuestionTemplateCode.
            builder.HasOne(d => d.QuestionTypeNavigation)
                .WithMany(p => p.QuestionTemplates)
                .HasForeignKey(d => d.QuestionTypeCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_QuestionTemplate_Rec_QuestionType");


            builder.OwnsOne(b => b.Audit, b =>
            {
                // These are the same audit defaults as the interview stages: creator 1 and a
                // creation time from getdate() when EF omits them.
                b.Property(b => b.CreatedBy).IsRequired().HasDefaultValueSql("((1))");  

                b.Property(b => b.CreationDate).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .HasDefaultValueSql("getdate()");

                b.Property(b => b.ModificationDate).IsRequired(false).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            });
        }
    }
}
