/*
 * Maps department relationships into the appraisal schema as pairs of a department code and a
 * related department code. Both codes are required and length-limited, and each row also needs a
 * creation date.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;


public class DepartmentRelationshipConfig : IEntityTypeConfiguration<DepartmentRelationship>
{
    public void Configure(EntityTypeBuilder<DepartmentRelationship> builder)
    {
        builder.ToTable(nameof(DepartmentRelationship), DatabaseSettingsFields.AppraisalSchema);
        builder.HasKey(b => b.DepartmentRelationshipCode);
        // Both codes are mapped as plain columns, and this configuration declares no relationship
        // to Department for either of them.
        builder.Property(b => b.DepartmentCode).IsRequired().HasMaxLength(PropertiesLengthFields._20_);
        builder.Property(b => b.RelatedDepartmentCode).IsRequired().HasMaxLength(PropertiesLengthFields._20_);
        builder.Property(b => b.CreationDateHijri).IsRequired().HasMaxLength(PropertiesLengthFields._10_);
    }
}
