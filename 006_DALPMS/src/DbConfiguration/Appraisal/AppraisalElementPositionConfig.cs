/*
 * Maps AppraisalElementPosition in the appraisal schema, linking an appraisal element to a
 * required PositionCode.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class AppraisalElementPositionConfig : IEntityTypeConfiguration<AppraisalElementPosition>
{
    public void Configure(EntityTypeBuilder<AppraisalElementPosition> builder)
    {
        builder.ToTable(nameof(AppraisalElementPosition), DatabaseSettingsFields.AppraisalSchema)
            .HasKey(b => b.AppraisalElementPositionCode);

        // The column length comes from PropertiesLengthFields._30_, so changing that constant
        // changes this column in the next migration.
        builder.Property(p => p.PositionCode)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields._30_);

        builder.HasOne(r => r.AppraisalElement)
            .WithMany(r => r.AppraisalElementPositions)
            .HasForeignKey(f => f.AppraisalElementCode);
    }
}
