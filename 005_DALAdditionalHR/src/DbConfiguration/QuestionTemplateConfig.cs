/*
 * Maps question templates to their table, requires a description of at most 250 characters, and
 * links each template to a question type. Audit fields are stored as an owned type, and database
 * defaults fill in the creator and the creation date on insert.
 */
using SharedKernel.Global;

namespace DAL.AdditionalHR.DbConfiguration;

public class QuestionTemplateConfig : IEntityTypeConfiguration<QuestionTemplate>

{
    public void Configure(EntityTypeBuilder<QuestionTemplate> entity)
    {
        entity.HasKey(e => e.QuestionTemplateCode);

        entity.ToTable("Rec_QuestionTemplate");

        // The database supplies 1 for IsActive when an insert leaves the column out.
        entity.Property(e => e.IsActive).IsRequired().HasDefaultValueSql("((1))");

        entity.Property(e => e.QuestionDescription).HasMaxLength(250).IsRequired();

        entity.Property(e => e.QuestionDescription_Arabic)
            .HasMaxLength(250);

        entity.HasOne(d => d.QuestionTypeNavigation).WithMany(p => p.QuestionTemplates).HasForeignKey(d => d.QuestionTypeCode).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_Rec_QuestionTemplate_Rec_QuestionType");

        #region [-----AUDIT COMMENTS-----]
        // The owned audit properties are stored in the template's own table row rather than in a
        // separate table.
        entity.OwnsOne(e => e.Audit, b =>
        {
            b.Property(b => b.CreatedBy)
                .IsRequired()
                .HasDefaultValueSql("((1))");
            b.Property(b => b.CreationDate)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .IsRequired()
                .HasDefaultValueSql("getdate()");
            b.Property(b => b.ModificationDate)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .IsRequired(false);
        }); 
        #endregion
    }
}
