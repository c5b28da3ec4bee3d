/*
 * Maps closed answers to their table and links each to one question template, giving both the
 * primary key and the foreign key explicit database names.
 */
namespace DAL.AdditionalHR.DbConfiguration;

public class ClosedAnswerConfig : IEntityTypeConfiguration<ClosedAnswer>
{
    public void Configure(EntityTypeBuilder<ClosedAnswer> entity)
    {
        entity.HasKey(e => e.ClosedAnswerCode).HasName("PK_Rec_ClosedQuestionAnswer");

        entity.ToTable("Rec_ClosedAnswer");

        // Deleting a template clears this code only on answers the context is tracking; the
        // database constraint itself takes no action.
        entity.HasOne(d => d.QuestionTemplateNavigation).WithMany().HasForeignKey(d => d.QuestionTemplateCode).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_Rec_ClosedAnswer_Rec_QuestionTemplate");
    }
}
