/*
 * Maps SurveyCategory to table Survey.SurveyCategory for Entity Framework Core. SurveyCategoryCode
 * is the key, both names are required and length-capped, and an owned Audit is stored in the same
 * table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DAL.Recruitment.Entities;
using SharedKernel.Recruitment;
using SharedKernel.Global.Entities;
using SharedKernel.Global;

namespace DAL.Recruitment.DbConfiguration
{
	public class SurveyCategoryConfig : IEntityTypeConfiguration<SurveyCategory>
	{
		public void Configure(EntityTypeBuilder<SurveyCategory> entity)
		{
			entity.ToTable("SurveyCategory", "Survey");

			entity.HasKey(s => s.SurveyCategoryCode);

			entity.Property(s => s.Name)
				.IsRequired()
				.HasMaxLength(PropertiesLengthFields.NameMaxLength);

			entity.Property(s => s.Arabic_Name)
				.IsRequired()
				.HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

			entity.OwnsOne(b => b.Audit);
			// Marks the owned Audit as required, so each row must carry it; each later OwnsOne
			// call reconfigures this same ownership rather than adding another.
			entity.Navigation(e => e.Audit).IsRequired();
			// Explicit column names replace the owned-type default, which would prefix each column
			// with "Audit_".
			entity.OwnsOne(b => b.Audit)
				.Property(b => b.CreatedBy)
				.IsRequired()
				.HasColumnName("CreatedBy");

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
