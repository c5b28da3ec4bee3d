/*
 * Maps EmailTemplate to dbo.EmailTemplate and links each template to one template type through a
 * required type code.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    public class EmailTemplateConfig : IEntityTypeConfiguration<EmailTemplate>
    {
        public void Configure(EntityTypeBuilder<EmailTemplate> builder)
        {
            builder.ToTable("EmailTemplate", "dbo");
            builder.HasKey(c => c.EmailTemplateCode);

            builder.Property(c => c.Name).IsRequired().HasMaxLength(150);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(150);
            builder.Property(c => c.Subject).IsRequired().HasMaxLength(150);
            // int.MaxValue puts no practical cap on the body, unlike the 150-character name and
            // subject columns.
            builder.Property(c => c.Body).IsRequired().HasMaxLength(int.MaxValue);
            builder.Property(c => c.EmailTemplateTypeCode).IsRequired();

            // No OnDelete is given, so EF Core's convention for this relationship decides what
            // happens to templates when their type is deleted.
            builder.HasOne(b => b.EmailTemplateType)
                .WithMany(b => b.EmailTemplates)
                .HasForeignKey(b => b.EmailTemplateTypeCode);

        }
    }
}
