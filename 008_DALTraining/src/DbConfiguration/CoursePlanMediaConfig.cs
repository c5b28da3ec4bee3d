/*
 * Maps CoursePlanMedia to Training.CoursePlanMedias. Each row belongs to one course plan and has a
 * required title, plus an optional description, file name and link. It also carries an owned Audit
 * record kept in the same table and an optional reference to a CourseMedia item.
 */
using DAL.Training.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.Training;

namespace DAL.Training.DbConfiguration;

public class CoursePlanMediaConfig : IEntityTypeConfiguration<CoursePlanMedia>
{

    public void Configure(EntityTypeBuilder<CoursePlanMedia> builder)
    {
        builder.ToTable("CoursePlanMedias", "Training");

        builder.HasKey(e => e.CoursePlanMediaCode);

        //Mapping of Properties
        builder.Property(c => c.Title).IsRequired().HasMaxLength(PropertiesLengthFields.TitleMaxLength);
        builder.Property(c => c.Description).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
        builder.Property(c => c.CoursePlanCode).IsRequired();
        builder.Property(c => c.FileName).IsRequired(false).HasMaxLength(PropertiesLengthFields._50_);
        builder.Property(c => c.Link).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
        builder.Property(c => c.CourseMediaCode).IsRequired(false);

        //Mapping Audit
        builder.OwnsOne(b => b.Audit);
        builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired();
        builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
        // The repeated OwnsOne calls configure the one owned Audit type; of its three mapped
        // fields only ModificationDate may be null.
        builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);

        //Mapping Relations
        builder.HasOne(o => o.CoursePlan).WithMany(m => m.CoursePlanMedias).HasForeignKey(d => d.CoursePlanCode).OnDelete(DeleteBehavior.Restrict);
        // CourseMediaCode is nullable, so a plan media row can stand alone. When it is set, the
        // row appears in that CourseMedia's CoursePlanMedias, and Restrict prevents deleting the
        // CourseMedia while the row refers to it.
        builder.HasOne(o => o.CourseMedia).WithMany(m => m.CoursePlanMedias).HasForeignKey(d => d.CourseMediaCode).OnDelete(DeleteBehavior.Restrict);

    }
}
