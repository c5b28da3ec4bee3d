/*
 * Maps SurveyType into the Survey schema. It requires English and Arabic names, limits their
 * length with shared constants, and stores an owned Audit value as four columns of the same table.
 */
using DAL.AdditionalHR.Entities.Survey;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.AdditionalHR;
using SharedKernel.Global;

namespace DAL.AdditionalHR.DbConfiguration.Survey
{
    public class SurveyTypeConfig : IEntityTypeConfiguration<SurveyType>
    {
        public void Configure(EntityTypeBuilder<SurveyType> entity)
        {
            entity.ToTable("SurveyType", "Survey");
            entity.HasKey(s => s.SurveyTypeCode);

            entity.Property(s => s.Name)
                .IsRequired()
                .HasMaxLength(PropertiesLengthFields.NameMaxLength);

            entity.Property(s => s.Arabic_Name)
                .IsRequired()
                .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

            entity.OwnsOne(b => b.Audit);
            // Because Audit is required, a SurveyType must carry an Audit instance when it is
            // saved. Loading creates one even when ModifiedBy and ModificationDate are null.
            entity.Navigation(e => e.Audit).IsRequired();
            // CreatedBy and CreationDate have no SQL default here, unlike in the Orientation
            // mapping. Whatever value the entity holds is the value that gets inserted.
            entity.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired().HasColumnName("CreatedBy");
            entity.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).IsRequired(false).HasColumnName("ModifiedBy");
            entity.OwnsOne(b => b.Audit).Property(b => b.CreationDate).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("CreationDate");
            entity.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).IsRequired(false).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("ModificationDate");

        }
    }
}
