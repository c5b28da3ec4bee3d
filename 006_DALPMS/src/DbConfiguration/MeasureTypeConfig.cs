/*
 * Maps MeasureType to Appraisal.Trgt_MeasureTypes. It sets bilingual required names, a predefined
 * flag that defaults to false, and an audit block owned by each row. It also sets two optional
 * lookup links, HowToMeasure and TargetValueType, both with Restrict delete.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using DAL.PMS.Entities;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration;
/// <summary>
/// The name lengths come from the shared PropertiesLengthFields constants, so changing those
/// constants changes the columns here.
/// </summary>
public class MeasureTypeConfig : IEntityTypeConfiguration<MeasureType>
{
    /// <summary>
    /// With Restrict on both lookups, deleting a HowToMeasure or TargetValueType still in use by a
    /// measure type is not cascaded and fails.
    /// </summary>
    public void Configure(EntityTypeBuilder<MeasureType> builder)
    {
        // table
        builder.ToTable(name: "Trgt_MeasureTypes", schema: "Appraisal");

        // primary key
        builder.HasKey(e => e.MeasureTypeCode);


        // english name  is required
        builder.Property(c => c.Name)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields.NameMaxLength);


        // arabic name is required
        builder.Property(c => c.Arabic_Name)
            .IsRequired()
            .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);


        // Is Predefined
        builder.Property(c => c.IsPredeFined)
            .IsRequired()
            .HasDefaultValue(false);

        // configuration of complex type [CreateModify]
        {
            // Audit is an owned type stored in the measure type's own table. Each later OwnsOne
            // call returns the same owned builder and adds settings to it.
            builder.OwnsOne<CreateModify>(b => b.Audit);


            // CreatedBy
            builder.OwnsOne<CreateModify>(b => b.Audit)
                .Property(b => b.CreatedBy)
                .IsRequired();

            // CreationDate must be set by the caller, because no database default is given here,
            // unlike in QuestionTemplateConfig.
            builder.OwnsOne<CreateModify>(b => b.Audit)
                .Property(b => b.CreationDate)
                 .IsRequired()
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);



            // ModificationDate stays null until a row is first modified, so the column allows
            // nulls.
            builder.OwnsOne<CreateModify>(b => b.Audit)
                .Property(b => b.ModificationDate)
                .IsRequired(false)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

        }


        // one to many relation (not required)
        builder.HasOne(d => d.HowToMeasure)
            .WithMany(r => r.MeasureTypes)
            .HasForeignKey(d => d.HowToMeasureCode)
            .OnDelete(DeleteBehavior.Restrict);

        // one to many relation (not required)
        builder.HasOne(d => d.TargetValueType)
            .WithMany(r => r.MeasureTypes)
            .HasForeignKey(d => d.TargetValueTypeCode)
            .OnDelete(DeleteBehavior.Restrict);

    }
}
