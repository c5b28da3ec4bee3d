/*
 * Maps EmailTemplateLevel to dbo.EmailTemplateLevel, where each row joins one email template, one
 * level and one template type through three required foreign keys. Each of these principals
 * exposes an EmailTemplateLevels collection, so one template, level or type can appear in many
 * rows.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    public class EmailTemplateLevelConfig : IEntityTypeConfiguration<EmailTemplateLevel>
    {
        public void Configure(EntityTypeBuilder<EmailTemplateLevel> builder)
        {

            builder.ToTable("EmailTemplateLevel", "dbo");
            builder.HasKey(c => c.EmailTemplateLevelCode);



            // Every foreign key here is marked required and none sets OnDelete, so deletion
            // follows EF Core's convention for required relationships.
            builder.Property(c => c.EmailTemplateCode).IsRequired();

            builder.HasOne(b => b.EmailTemplateNavigation)
                .WithMany(b => b.EmailTemplateLevels)
                .HasForeignKey(b => b.EmailTemplateCode);

            builder.Property(c => c.LevelCode).IsRequired();
            builder.HasOne(b => b.LevelNavigation)
                .WithMany(b => b.EmailTemplateLevels)
                .HasForeignKey(b => b.LevelCode);

            builder.Property(c => c.EmailTemplateTypeCode).IsRequired();

            builder.HasOne(b => b.EmailTemplateTypeNavigation)
                .WithMany(b => b.EmailTemplateLevels)
                .HasForeignKey(b => b.EmailTemplateTypeCode);
        }
    }
}
