/*
 * Maps CourseOutLine to Training.CourseOutLines as a tree. Each outline belongs to one course
 * through CourseCode and may sit under another outline through the optional ParentCode. Names are
 * required and length-limited, and the audit fields live in an owned Audit in the same table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.Training;
using DAL.Training.Entities;

namespace DAL.Training.DbConfiguration
{
    public class CourseOutLineConfig : IEntityTypeConfiguration<CourseOutLine>
    {
        public void Configure(EntityTypeBuilder<CourseOutLine> builder)
        {
            builder.ToTable("CourseOutLines", "Training");

            builder.HasKey(e => e.CourseOutLineCode);

            
            #region Properties configuration

            builder.Property(c => c.Name)
                .IsRequired(true)
                .HasMaxLength(PropertiesLengthFields.NameMaxLength);

            builder.Property(c => c.Arabic_Name)
                .IsRequired(true)
                .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

            builder.Property(c => c.CourseCode)
                .IsRequired(true);

            // A null ParentCode marks a top-level outline of its course.
            builder.Property(c => c.ParentCode)
                .IsRequired(false);

            #endregion


            #region Audit Owned Type
            // The repeated OwnsOne calls configure the one Audit type under default column names.
            builder.OwnsOne(b => b.Audit);
            builder.OwnsOne(b => b.Audit)
                    .Property(b => b.CreatedBy)
                    .IsRequired();
            builder.OwnsOne(b => b.Audit)
                    .Property(b => b.CreationDate)
                    .IsRequired()
                    .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            builder.OwnsOne(b => b.Audit)
                    .Property(b => b.ModificationDate)
                    .IsRequired(false)
                    .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

            #endregion

            #region Relationship Configuration

            builder.HasOne(d => d.Course)
                    .WithMany(r => r.CourseOutLines)
                    .HasForeignKey(d => d.CourseCode)
                    .OnDelete(DeleteBehavior.Restrict);

            // This is a self-referencing link: ParentCourseOutLine is the parent, and
            // CourseOutLines on the parent lists its children. Restrict refuses to delete an
            // outline that still has children, so a subtree has to be removed from the leaves
            // upward.
            builder.HasOne(d => d.ParentCourseOutLine)
                    .WithMany(r => r.CourseOutLines)
                    .HasForeignKey(d => d.ParentCode)
                    .OnDelete(DeleteBehavior.Restrict);
            #endregion
        }
    }
}
