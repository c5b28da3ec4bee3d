/*
 * Maps GoalType to the GoalTypes table in the PMS schema, with required English and Arabic names
 * capped by shared length constants, plus an owned Audit value stored as columns of the same
 * table.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
  public class GoalTypeConfig:IEntityTypeConfiguration<GoalType>
    {
        public void Configure(EntityTypeBuilder<GoalType> builder)
        {

            builder.ToTable("GoalTypes", "PMS");

            // Primary Key
            builder.HasKey(e => e.GoalTypeCode);
            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

            // Every OwnsOne call below configures the same owned Audit type, and HasColumnName
            // replaces EF's default Audit_ prefix, giving columns such as CreatedBy.
            builder.OwnsOne(b => b.Audit);
            builder.Navigation(e => e.Audit).IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).HasColumnName("CreatedBy").IsRequired();
            // Creation fields are required but modification fields allow null, so a goal type that
            // was never edited stores null in ModifiedBy and ModificationDate.
            builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).HasColumnName("ModifiedBy").IsRequired(false);
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("CreationDate").IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("ModificationDate").IsRequired(false);
        }
    }
}
