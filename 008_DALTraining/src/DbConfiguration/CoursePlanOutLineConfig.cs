/*
 * Maps CoursePlanOutLine to Training.CoursePlanOutLines as a tree of outline entries for each
 * course plan. Each entry has two required names, an owned Audit record and an optional ParentCode
 * pointing at another entry in the same table.
 */
using DAL.Training.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.Training;

namespace DAL.Training.DbConfiguration;

public class CoursePlanOutLineConfig : IEntityTypeConfiguration<CoursePlanOutLine>
{

    public void Configure(EntityTypeBuilder<CoursePlanOutLine> builder)
    {
        builder.ToTable("CoursePlanOutLines", "Training");

        builder.HasKey(e => e.CoursePlanOutLineCode);

        //Mapping of Properties
        builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
        builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
        builder.Property(c => c.CoursePlanCode).IsRequired();
        // A null ParentCode marks a top-level entry of the plan's outline.
        builder.Property(c => c.ParentCode).IsRequired(false);

        //Mapping Audit
        builder.OwnsOne(b => b.Audit);
        builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired();
        builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
        builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);

        //Mapping Relations
        builder.HasOne(o => o.CoursePlan).WithMany(m => m.CoursePlanOutLines).HasForeignKey(d => d.CoursePlanCode).OnDelete(DeleteBehavior.Restrict);
        // In this self-reference, children appear in the parent's CoursePlanOutLines collection.
        // Restrict means an entry with children cannot be deleted until they are removed or given
        // another parent.
        builder.HasOne(o => o.ParentCoursePlanOutLine).WithMany(m => m.CoursePlanOutLines).HasForeignKey(d => d.ParentCode).OnDelete(DeleteBehavior.Restrict);

    }
}
