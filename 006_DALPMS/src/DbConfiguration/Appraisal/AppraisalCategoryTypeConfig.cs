/*
 * Maps AppraisalCategoryType as a link table in the appraisal schema, joining appraisal categories
 * to category types through two foreign keys.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class AppraisalCategoryTypeConfig : IEntityTypeConfiguration<AppraisalCategoryType>
{
    public void Configure(EntityTypeBuilder<AppraisalCategoryType> builder)
    {
        builder.ToTable(nameof(AppraisalCategoryType), DatabaseSettingsFields.AppraisalSchema)
            .HasKey(b => b.AppraisalCategoryTypeCode);

        builder.HasOne(r => r.AppraisalCategory)
            .WithMany(r => r.AppraisalCategoryTypes)
            .HasForeignKey(f => f.AppraisalCategoryCode);

        // This relationship uses convention delete behavior, so deleting a category type may
        // cascade to these rows.
        builder.HasOne(r => r.CategoryType)
            .WithMany(r => r.AppraisalCategoryTypes)
            .HasForeignKey(f => f.CategoryTypeCode);


    }
}
