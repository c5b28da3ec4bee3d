/*
 * Maps AppraisalCategoryDepartment rows in the appraisal schema, each tying one appraisal category
 * to a department code whose length is set by PropertiesLengthFields._20_.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class AppraisalCategoryDepartmentConfig : IEntityTypeConfiguration<AppraisalCategoryDepartment>
{
    public void Configure(EntityTypeBuilder<AppraisalCategoryDepartment> builder)
    {
        builder.ToTable(nameof(AppraisalCategoryDepartment), DatabaseSettingsFields.AppraisalSchema)
            .HasKey(b => b.AppraisalCategoryDepartmentCode);

        builder.Property(b => b.DepartmentCode)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields._20_);

        // No OnDelete is set, so EF's convention decides: cascade if AppraisalCategoryCode is
        // non-nullable, otherwise tracked rows have the key set to null.
        builder.HasOne(r => r.AppraisalCategory)
             .WithMany(r => r.AppraisalCategoryDepartments)
             .HasForeignKey(f => f.AppraisalCategoryCode);
    }
}
