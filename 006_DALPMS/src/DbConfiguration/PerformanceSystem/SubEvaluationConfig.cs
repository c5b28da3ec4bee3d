/*
 * Maps SubEvaluation to the SubEvaluations table in the PMS schema, keyed on SubEvaluationCode,
 * with required names sized by PropertiesLengthFields and audit columns from an owned Audit value
 * stored in the same table. No relationships are configured here.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.Global;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class SubEvaluationConfig : IEntityTypeConfiguration<SubEvaluation>
    {
        public void Configure(EntityTypeBuilder<SubEvaluation> builder)
        {

            builder.ToTable("SubEvaluations", "PMS");

            // Primary Key
            builder.HasKey(e => e.SubEvaluationCode);


            // Required Fields
            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);



            // Audit Entity as Owns One
            builder.OwnsOne(b => b.Audit);
            // Marking the navigation required means every SubEvaluation must carry an Audit
            // instance.
            builder.Navigation(e => e.Audit).IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired().HasColumnName("CreatedBy");
            // Modifier and modification date are nullable, so a row can be saved with no
            // modification data, while creator and creation date cannot be null.
            builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).IsRequired(false).HasColumnName("ModifiedBy");
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).IsRequired().HasColumnName("CreationDate").HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).IsRequired(false).HasColumnName("ModificationDate").HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

    

        }


    }
}
