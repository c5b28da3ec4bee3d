/*
 * Maps email templates to a dbo table, makes the names, subject, body and type code required, and
 * links each template to its type's EmailTemplates collection.
 */
namespace DAL.AdditionalHR.DbConfiguration;

public class EmailTemplateConfig : IEntityTypeConfiguration<EmailTemplate>

{

    public void Configure(EntityTypeBuilder<EmailTemplate> builder)

    {

        builder.ToTable("EmailTemplate", "dbo");

        builder.HasKey(c => c.EmailTemplateCode);

        builder.Property(c => c.Name).IsRequired().HasMaxLength(150);

        builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(150);

        builder.Property(c => c.Subject).IsRequired().HasMaxLength(150);

        // int.MaxValue lifts the 150-character cap used above, so the body column has no practical
        // length limit.
        builder.Property(c => c.Body).IsRequired().HasMaxLength(int.MaxValue);

        builder.Property(c => c.EmailTemplateTypeCode).IsRequired();

        builder.HasOne(b => b.EmailTemplateType)
            .WithMany(b => b.EmailTemplates)
            .HasForeignKey(b => b.EmailTemplateTypeCode);

    }

}
