/*
 * Maps AppraisalElementCategory in the appraisal schema, which links an appraisal element to an
 * appraisal category and carries a SortNumber.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class AppraisalElementCategoryConfig : IEntityTypeConfiguration<AppraisalElementCategory>
{
    public void Configure(EntityTypeBuilder<AppraisalElementCategory> builder)
    {
        builder.ToTable(nameof(AppraisalElementCategory), DatabaseSettingsFields.AppraisalSchema)
            .HasKey(b => b.AppraisalElementCategoryCode);

        // On insert, EF treats the CLR default 0 as unset and lets the database default fill the
        // column, so an unset row stores 0 either way.
        builder.Property(p => p.SortNumber)
            .IsRequired()
            .HasDefaultValue(0);

        builder.HasOne(r => r.AppraisalCategory)
            .WithMany(r => r.AppraisalCategoryElements)
            .HasForeignKey(f => f.AppraisalCategoryCode);

        builder.HasOne(r => r.AppraisalElement)
            .WithMany(r => r.AppraisalElementCategories)
            .HasForeignKey(f => f.AppraisalElementCode);
    }
}
