/*
 * Maps CompetencyRule to the PMS.CompetencyRules table with CompetencyRuleCode as key and two
 * required, length-capped name columns; no relationships are set here, as the CompetencySetting
 * and CompetencyType mappings name CompetencyRule as their principal.
 */
using DAL.PMS.Entities;
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class CompetencyRuleConfig : IEntityTypeConfiguration<CompetencyRule>
    {
        public void Configure(EntityTypeBuilder<CompetencyRule> builder)
        {

            builder.ToTable("CompetencyRules", "PMS");
            
            builder.HasKey(e => e.CompetencyRuleCode);
            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);


        }
    }
}
