/*
 * Maps the QuestionType lookup to dbo.Rec_QuestionType, keyed by QuestionTypeCode, with an English
 * and an Arabic name.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    /// <summary>
    /// Database table configuration for the QuestionType entity.
    /// </summary>
    public class QuestionTypeConfig : IEntityTypeConfiguration<Entities.QuestionType>
    {
        public void Configure(EntityTypeBuilder<Entities.QuestionType> builder)
        {
            builder.ToTable("Rec_QuestionType", "dbo");

            builder.HasKey(c => c.QuestionTypeCode);
            // Both names are mandatory and capped at 100 characters. The generated columns are NOT
            // NULL, and the database rejects a 101-character value on save.
            builder.Property(c => c.Name).
                       IsRequired().
                       HasMaxLength(100);
            builder.Property(c => c.Arabic_Name).
                       IsRequired().
                       HasMaxLength(100);
        }
    }
}
