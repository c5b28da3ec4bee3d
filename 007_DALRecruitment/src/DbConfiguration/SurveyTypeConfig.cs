/*
 * Maps SurveyType to table Survey.SurveyType for Entity Framework Core in the same shape as
 * SurveyCategory. SurveyTypeCode is the key, both names are required and capped by the shared
 * length constants, and Audit is owned.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DAL.Recruitment.Entities;
using SharedKernel.Recruitment;
using SharedKernel.Global.Entities;
using SharedKernel.Global;

namespace DAL.Recruitment.DbConfiguration
{
	internal class SurveyTypeConfig : IEntityTypeConfiguration<SurveyType>
	{
		public void Configure(EntityTypeBuilder<SurveyType> entity)
		{
			entity.ToTable("SurveyType", "Survey");

			//PK
			entity.HasKey(s => s.SurveyTypeCode);
           //Proporties
			entity.Property(s => s.Name)
				.IsRequired()
				.HasMaxLength(PropertiesLengthFields.NameMaxLength);

			entity.Property(s => s.Arabic_Name)
				.IsRequired()
				.HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

			//Audit
			entity.OwnsOne(b => b.Audit);
			// A required Audit navigation means EF treats the owned columns as present for every
			// row.
			entity.Navigation(e => e.Audit).IsRequired();
			entity.OwnsOne(b => b.Audit)
				.Property(b => b.CreatedBy)
				.IsRequired()
				.HasColumnName("CreatedBy");

			// Modifier and modification date are optional, so rows never edited keep them null;
			// CreatedBy and CreationDate are required.
			entity.OwnsOne(b => b.Audit)
				.Property(b => b.ModifiedBy)
				.IsRequired(false)
				.HasColumnName("ModifiedBy");

			entity.OwnsOne(b => b.Audit)
				.Property(b => b.CreationDate)
				.IsRequired()
				.HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
				.HasColumnName("CreationDate");

			entity.OwnsOne(b => b.Audit)
				.Property(b => b.ModificationDate)
				.HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
				.IsRequired(false)
				.HasColumnName("ModificationDate");
		}
	}
}
