/*
 * Maps QuestionType, the lookup that QuestionTemplateConfig links templates to, to
 * dbo.Rec_QuestionType.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using DAL.PMS.Entities;


namespace DAL.PMS.DbConfiguration;
public class QuestionTypeConfig : IEntityTypeConfiguration<QuestionType>
{
    public void Configure(EntityTypeBuilder<QuestionType> builder)
    {
        // table
        builder.ToTable(name: "Rec_QuestionType", schema: "dbo");

        // QuestionTypeCode is the key the templates' QuestionTypeCode foreign key points to.
        builder.HasKey(c => c.QuestionTypeCode);

        // Both the English and the Arabic name are required and limited to 100 characters.
        builder.Property(c => c.Name)
            .IsRequired()
            .HasMaxLength(100);

        builder.Property(c => c.Arabic_Name)
            .IsRequired()
            .HasMaxLength(100);
    }
}
