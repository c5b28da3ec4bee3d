/*
 * Maps the CompanyGoal entity to PMS.CompanyGoals, with names and descriptions in two languages,
 * audit data and a link to a measure tool. The audit fields come from an owned type whose columns
 * sit in the goals table under unprefixed names. Those names are set through repeated OwnsOne
 * calls that all return the same owned builder.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class CompanyGoalConfig : IEntityTypeConfiguration<CompanyGoal>
    {
        public void Configure(EntityTypeBuilder<CompanyGoal> builder)
        {
            builder.ToTable("CompanyGoals", "PMS");
            builder.HasKey(e => e.CompanyGoalCode);

            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
            // Both descriptions are optional, so a goal may have neither; each one present is
            // limited by PropertiesLengthFields._500_.
            builder.Property(c => c.DescriptionAr).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.DescriptionEn).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);


            builder.OwnsOne(b => b.Audit);
            // Requiring the owned navigation means every goal row must carry an Audit value.
            builder.Navigation(e => e.Audit).IsRequired();
            builder.OwnsOne(b => b.Audit)
            .Property(b => b.CreatedBy).HasColumnName("CreatedBy").IsRequired();

            builder.OwnsOne(b => b.Audit)
                .Property(b => b.ModifiedBy).HasColumnName("ModifiedBy").IsRequired(false);

            builder.OwnsOne(b => b.Audit)
                .Property(b => b.CreationDate)
                .HasColumnName("CreationDate")
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .IsRequired(true);

            builder.OwnsOne(b => b.Audit)
                .Property(b => b.ModificationDate)
                .HasColumnName("ModificationDate")
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .IsRequired(false);

            // MeasureToolCode gets no IsRequired call, so whether a goal needs a measure tool
            // depends on that property's type. Restrict blocks deleting a tool that goals still
            // use.
            builder.HasOne(d => d.MeasureTool)
            .WithMany(r => r.CompanyGoals)
            .HasForeignKey(d => d.MeasureToolCode)
            .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
