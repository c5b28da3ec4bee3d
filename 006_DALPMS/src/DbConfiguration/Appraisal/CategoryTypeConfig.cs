/*
 * Maps category types as a lookup table in the appraisal schema, keyed by CategoryTypeCode, with
 * two required names.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class CategoryTypeConfig : IEntityTypeConfiguration<CategoryType>
    {
        public void Configure(EntityTypeBuilder<CategoryType> builder)
        {
            builder.ToTable("CategoryType", DatabaseSettingsFields.AppraisalSchema);
            builder.HasKey(b => b.CategoryTypeCode);

            builder.Property(b => b.CategoryTypeCode)
                   .IsRequired();

            // Both name columns are non-nullable and length-limited by the shared constants, so
            // the database rejects an insert that lacks either name.
            builder.Property(b => b.Arabic_Name)
                   .IsRequired()
                   .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

            builder.Property(b => b.Name)
                   .IsRequired()
                   .HasMaxLength(PropertiesLengthFields.NameMaxLength);

        }
    }
}
