/*
 * Maps CourseMedia to Training.CourseMedias. Each row has a required title, an optional
 * description, file name and link, and a required CourseCode foreign key to its course. An owned
 * Audit is stored in the same table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.Training;
using DAL.Training.Entities;

namespace DAL.Training.DbConfiguration
{
    public class CourseMediaConfig : IEntityTypeConfiguration<CourseMedia>
    {
        public void Configure(EntityTypeBuilder<CourseMedia> builder)
        {
            builder.ToTable("CourseMedias", "Training");

            builder.HasKey(e => e.CourseMediaCode);


            #region Properties configuration

            // Title is capped by TitleMaxLength rather than by the name length constants the other
            // configurations use.
            builder.Property(c => c.Title)
                .IsRequired(true)
                .HasMaxLength(PropertiesLengthFields.TitleMaxLength);

            builder.Property(c => c.Description)
                .IsRequired(false)
                .HasMaxLength(PropertiesLengthFields._500_);

            builder.Property(c => c.CourseCode)
                .IsRequired(true);

            // FileName and Link are both optional, so a media row may carry either, both or
            // neither; nothing here requires at least one of them.
            builder.Property(c => c.FileName)
                .IsRequired(false)
                .HasMaxLength(PropertiesLengthFields._50_);

            builder.Property(c => c.Link)
                .IsRequired(false)
                .HasMaxLength(PropertiesLengthFields._500_);

            #endregion

            #region Audit Owned Type
            // As in the other configurations, each OwnsOne call returns the same builder for the
            // single Audit type, and its columns keep EF Core's default names.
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

            // Each media row belongs to exactly one course, and Restrict blocks deleting a course
            // while media rows still reference it.
            builder.HasOne(d => d.Course)
                    .WithMany(r => r.CourseMedias)
                    .HasForeignKey(d => d.CourseCode)
                    .OnDelete(DeleteBehavior.Restrict);

            #endregion
        }
    }
}
