/*
 * Maps Objective to the Objectives table in the PMS schema, keyed on ObjectiveCode. Name lengths
 * come from PropertiesLengthFields, an owned Audit value supplies the creation and modification
 * columns in the same table, and a required MeasureToolCode links each objective to one
 * MeasureTool.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.Global;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class ObjectiveConfig : IEntityTypeConfiguration<Objective>
    {
        public void Configure(EntityTypeBuilder<Objective> builder)
        {

            builder.ToTable("Objectives", "PMS");

            // Primary Key
            builder.HasKey(e => e.ObjectiveCode);


            // Required Fields
            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);


            // Both descriptions are nullable, unlike the two names above, so an objective can be
            // saved without them.
            builder.Property(c => c.DescriptionAr).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(c => c.DescriptionEn).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
		
			builder.Property(c => c.MeasureToolCode).IsRequired();
			// The column defaults to false in the database when EF omits IsGeneral on insert.
			builder.Property(c => c.IsGeneral).HasDefaultValue(false);

            // Audit Entity as Owns One
            builder.OwnsOne(b => b.Audit);
            builder.Navigation(e => e.Audit).IsRequired();
            // HasColumnName drops the Audit_ prefix EF would otherwise give owned columns, so they
            // appear as plain CreatedBy and the like.
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired().HasColumnName("CreatedBy");
            builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).IsRequired(false).HasColumnName("ModifiedBy");
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).IsRequired().HasColumnName("CreationDate").HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).IsRequired(false).HasColumnName("ModificationDate").HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

            // Restrict stops deleting a MeasureTool from cascading to its objectives; the delete
            // fails while objectives still refer to it.
            builder.HasOne(d => d.MeasureTool).WithMany(r => r.Objectives).HasForeignKey(d => d.MeasureToolCode).OnDelete(DeleteBehavior.Restrict);

        }


    }
}
