/*
 * Maps surveys to Survey.Survey with required English and Arabic names and the same owned audit
 * columns that categories and answers use. It also links each survey to a survey type and an
 * employee rule filter. The survey type keeps a Surveys collection, while the rule filter has
 * none. Employee surveys and answers point at surveys from their own configurations.
 */
using DAL.AdditionalHR.Entities.Survey;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.AdditionalHR;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.AdditionalHR.DbConfiguration.Survey
{
    // This page is responsible in configuring every properties as Key - FK - Navigation properties and Nullable or Not
    public class SurveyConfig : IEntityTypeConfiguration<Entities.Survey.Survey>
    {
        /// <summary>
        /// The entity is written as Entities.Survey.Survey because, inside this namespace, a bare
        /// Survey resolves to the namespace rather than the class.
        /// </summary>
        public void Configure(EntityTypeBuilder<Entities.Survey.Survey> entity)
        {
            entity.ToTable("Survey", "Survey");
            entity.HasKey(e => e.SurveyCode);

            entity.Property(s => s.Name)
                .IsRequired()
                .HasMaxLength(PropertiesLengthFields.NameMaxLength);

            entity.Property(s => s.Arabic_Name)
                .IsRequired()
                .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

            // Audit values are stored on the Survey row itself, and the explicit names below
            // replace EF's default Audit_ column prefix.
            entity.OwnsOne<CreateModify>(b => b.Audit);

            entity.Navigation(e => e.Audit)
                .IsRequired();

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
                .IsRequired(false)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .HasColumnName("ModificationDate");


            // Restrict means deleting a survey type or rule filter that a survey still references
            // fails instead of cascading to the survey.
            entity.HasOne(s => s.SurveyType)
                .WithMany(st => st.Surveys)
                .HasForeignKey(s => s.SurveyTypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(s => s.EmployeeRuleFilter)
                .WithMany()
                .HasForeignKey(s => s.EmployeeRuleFilterId)
                .OnDelete(DeleteBehavior.Restrict);


        }
    }
}
