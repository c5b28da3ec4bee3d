/*
 * Maps NumRangeAnswer rows to a dbo table and links each to a question template through a named
 * foreign key, with no collection on the template side.
 */
namespace DAL.AdditionalHR.DbConfiguration;

public class NumRangeAnswerConfig : IEntityTypeConfiguration<NumRangeAnswer>

{
    public void Configure(EntityTypeBuilder<NumRangeAnswer> builder)

    {
        builder.ToTable("Rec_NumRangeAnswer", "dbo");

        builder.HasKey(c => c.NumRangeAnswerCode);


        builder.HasOne(d => d.QuestionTemplateNavigation).WithMany().HasForeignKey(d => d.QuestionTemplateCode).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_Rec_NumRangeAnswer_Rec_QuestionTemplate");
    }
}
