/*
 * Maps PromotionStatus to the appraisal schema. The Arabic and English names are required and
 * share the same length limit.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

#nullable disable
namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class PromotionStatusConfig : IEntityTypeConfiguration<PromotionStatus>
    {
        public void Configure(EntityTypeBuilder<PromotionStatus> builder)
        {
            builder.ToTable("PromotionStatus", DatabaseSettingsFields.AppraisalSchema);


            builder.HasKey(b => b.PromotionStatusCode);
            builder.Property(b => b.PromotionStatusCode).IsRequired();
            builder.Property(b => b.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields._250_);
            builder.Property(b => b.Name).IsRequired().HasMaxLength(PropertiesLengthFields._250_);


            // The creation date and creator are required columns, so every insert must set both
            // audit values.
            builder.Property(p => p.CreationDate).IsRequired();
            builder.Property(p => p.CreatedBy).IsRequired();




        }
    }
}
