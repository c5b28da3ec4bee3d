using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using DAL.PMS.Entities;
using SharedKernel.Global;
using SharedKernel.Global.Entities;


namespace DAL.PMS.DbConfiguration;

public class QuestionTemplateConfig : IEntityTypeConfiguration<QuestionTemplate>
{
    public void Configure(EntityTypeBuilder<QuestionTemplate> entity)
    {
        // QuestionTemplate is the parent that the answer configurations in this folder point to
        // through QuestionTemplateCode.
        entity.HasKey(e => e.QuestionTemplateCode);

        // No schema is given, so the model's default schema applies.
        entity.ToTable("Rec_QuestionTemplate");

        // The database default of 1 fills IsActive when an insert leaves the column out, so new
        // templates start active.
        entity.Property(e => e.IsActive)
            .IsRequired()
            .HasDefaultValueSql("((1))");

        // IsDefaultForPMS gets a database default of 0 when an insert leaves it out.
        entity.Property(e => e.IsDefaultForPMS)
            .IsRequired()
            .HasDefaultValueSql("((0))");

        // The English description is required, while the Arabic one below may be null; both are
        // capped at 250 characters.
        entity.Property(e => e.QuestionDescription)
            .IsRequired()
            .HasMaxLength(250);

        entity.Property(e => e.QuestionDescription_Arabic)
            .HasMaxLength(250);

        // ElementTypeCode and EvaluationTypeCode are explicitly optional, so their columns accept
        // null.
        entity.Property(e => e.ElementTypeCode)
            .IsRequired(false);

        entity.Property(e => e.EvaluationTypeCode)
            .IsRequired(false);



        // Each template has a question type through QuestionTypeCode; deleting a type makes EF
        // null the code only on tracked templates.
        entity.HasOne(d => d.QuestionTypeNavigation)
            .WithMany(p => p.QuestionTemplates)
            .HasForeignKey(d => d.QuestionTypeCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_Rec_QuestionTemplate_Rec_QuestionType");

        // configuration of complex type [CreateModify]
        {
            // Audit is owned by the template and stored with it. Repeated OwnsOne calls reach the
            // same owned builder.
            entity.OwnsOne<CreateModify>(b => b.Audit);


            // CreatedBy
            entity.OwnsOne<CreateModify>(b => b.Audit)
                .Property(b => b.CreatedBy)
                .IsRequired()
                .HasDefaultValueSql("((1))");

            // Unlike MeasureTypeConfig, both CreatedBy (1) and CreationDate (getdate()) get
            // database defaults when an insert omits them.
            entity.OwnsOne<CreateModify>(b => b.Audit)
                .Property(b => b.CreationDate)
                 .IsRequired()
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .HasDefaultValueSql("getdate()");


            // ModificationDate allows null until the template is first changed.
            entity.OwnsOne<CreateModify>(b => b.Audit)
                .Property(b => b.ModificationDate)
                .IsRequired(false)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

        }

    }
}
