/*
 * Maps NotifEvaluationStage to the appraisal schema. Both names are required, and each is capped
 * at its own shared length constant.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

#nullable disable
namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class NotifEvaluationStageConfig : IEntityTypeConfiguration<NotifEvaluationStage>
    {
        public void Configure(EntityTypeBuilder<NotifEvaluationStage> builder)
        {
            builder.ToTable("NotifEvaluationStage", DatabaseSettingsFields.AppraisalSchema);


            builder.HasKey(b => b.NotifEvaluationStageCode);
            builder.Property(b => b.NotifEvaluationStageCode).IsRequired();
            builder.Property(b => b.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
            builder.Property(b => b.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            // The database default makes rows inserted without a value get false in the column, so
            // existing inserts keep working if the property is left unset.
            builder.Property(b => b.IsSendToHr).IsRequired().HasDefaultValue(false);

        }
    }
}
