/*
 * Maps AppraisalElementLevel in the appraisal schema, which attaches a required LevelCode and
 * optional Arabic and English descriptions to an appraisal element.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class AppraisalElementLevelConfig : IEntityTypeConfiguration<AppraisalElementLevel>
{
    public void Configure(EntityTypeBuilder<AppraisalElementLevel> builder)
    {
        builder.ToTable(nameof(AppraisalElementLevel), DatabaseSettingsFields.AppraisalSchema)
            .HasKey(b => b.AppraisalElementLevelCode);

        builder.Property(p => p.LevelCode)
            .IsRequired();

        // The descriptions are nullable and capped at the _500_ length, the same limit used for
        // the element's own description columns.
        builder.Property(b => b.DescriptionAr)
            .IsRequired(false)
            .HasMaxLength(PropertiesLengthFields._500_);

        builder.Property(b => b.DescriptionEn)
            .IsRequired(false)
            .HasMaxLength(PropertiesLengthFields._500_);

        // Without OnDelete, convention applies, so these rows may be deleted along with their
        // element.
        builder.HasOne(r => r.AppraisalElement)
            .WithMany(r => r.AppraisalElementLevels)
            .HasForeignKey(f => f.AppraisalElementCode);
    }
}
