/*
 * Maps target value types to the Trgt_TargetValueTypes table in the Appraisal schema, with
 * required English and Arabic names capped by the shared length constants.
 */
using DAL.PMS.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration
{
    public class TargetValueTypeConfig : IEntityTypeConfiguration<TargetValueType>
    {
        public void Configure(EntityTypeBuilder<TargetValueType> builder)
        {
            builder.ToTable("Trgt_TargetValueTypes", "Appraisal");
            // The anonymous object holds only one property, so this is a single-column key on
            // TargetValueTypeCode.
            builder.HasKey(e => new
            {
                e.TargetValueTypeCode
            });
            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
        }
    }
}
