/*
 * Maps the SurveyTypeCategory join table in the Survey schema, which pairs survey types with
 * survey categories. Both sides reach these pairs through SurveyTypeCategories, and Restrict
 * blocks deleting a type or category while it is still paired.
 */
using DAL.AdditionalHR.Entities.Survey;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.AdditionalHR.DbConfiguration.Survey
{
    public class SurveyTypeCategoryConfig : IEntityTypeConfiguration<SurveyTypeCategory>
    {
        public void Configure(EntityTypeBuilder<SurveyTypeCategory> entity)
        {
            entity.ToTable("SurveyTypeCategory", "Survey");
            // With a composite key, each type-category pair can be stored once. For example, a
            // second (2, 5) row is rejected, while (2, 5) and (2, 6) can both exist.
            entity.HasKey(e => new { e.SurveyTypeCode, e.SurveyCategoryCode });

            entity.HasOne(e => e.SurveyType)
                .WithMany(st => st.SurveyTypeCategories)
                .HasForeignKey(e => e.SurveyTypeCode)
                .OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(e => e.SurveyCategory)
                .WithMany(sc => sc.SurveyTypeCategories)
                .HasForeignKey(e => e.SurveyCategoryCode)
                .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
