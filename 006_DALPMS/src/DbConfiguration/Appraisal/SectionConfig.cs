/*
 * Maps the Section entity to the Sections table in the dbo schema, keyed by SectionCode. Other
 * properties follow EF Core conventions.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;

#nullable disable
namespace DAL.PMS.DbConfiguration.Appraisal
{
    internal class SectionConfig : IEntityTypeConfiguration<Section>
    {
        public void Configure(EntityTypeBuilder<Section> builder)
        {
            builder.ToTable("Sections", DatabaseSettingsFields.DboSchema);
            builder.HasKey(b => b.SectionCode);

        }
    }
}
