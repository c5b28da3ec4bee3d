/*
 * Maps Course to Training.Courses: the key, required names, optional length-capped text fields,
 * and an owned Audit in the same table. It also sets foreign keys to CourseCategory, which is
 * required, and AcademicYear, which is optional. CourseMediaConfig and CourseOutLineConfig attach
 * their rows to the key set here.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.Training;
using DAL.Training.Entities;

namespace DAL.Training.DbConfiguration
{
    public class CourseConfig : IEntityTypeConfiguration<Course>
    {
        public void Configure(EntityTypeBuilder<Course> builder)
        {
            builder.ToTable("Courses", "Training");

            builder.HasKey(e => e.CourseCode);


            #region Properties configuration

            builder.Property(c => c.Name)
                .IsRequired(true)
                .HasMaxLength(PropertiesLengthFields.NameMaxLength);

            builder.Property(c => c.Arabic_Name)
                .IsRequired(true)
                .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

            // This is a required foreign key: every course must belong to a category, as enforced
            // by the relationship configured below.
            builder.Property(c => c.CourseCategoryCode)
                .IsRequired(true);

            // The four descriptive text fields are all optional, and each is limited to the
            // PropertiesLengthFields._500_ length.
            builder.Property(c => c.CourseInfo)
                .IsRequired(false)
                .HasMaxLength(PropertiesLengthFields._500_);

            builder.Property(c => c.CourseDescription)
                .IsRequired(false)
                .HasMaxLength(PropertiesLengthFields._500_);

            builder.Property(c => c.CourseRequirments)
                .IsRequired(false)
                .HasMaxLength(PropertiesLengthFields._500_);

            builder.Property(c => c.CourseContents)
                .IsRequired(false)
                .HasMaxLength(PropertiesLengthFields._500_);

            builder.Property(c => c.CourseLevel)
                .IsRequired(true);

            builder.Property(c => c.CoverPhotoFileName)
                .IsRequired(false)
                .HasMaxLength(PropertiesLengthFields._50_);

            // This is an optional foreign key, so a course can exist with no academic year; EF
            // Core only accepts IsRequired(false) here if the property type is nullable.
            builder.Property(c => c.AcademicYearCode)
                .IsRequired(false);

            #endregion

            #region Audit Owned Type
            // The repeated OwnsOne calls reach the same owned Audit and together configure
            // CreatedBy, CreationDate and ModificationDate under default Audit_-prefixed column
            // names.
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

            // Restrict means that deleting a category that still has courses is refused rather
            // than cascading, so its courses must be moved or deleted first.
            builder.HasOne(d => d.CourseCategory)
                    .WithMany(r => r.Courses)
                    .HasForeignKey(d => d.CourseCategoryCode)
                    .OnDelete(DeleteBehavior.Restrict);

            // The same rule applies to academic years; a course whose AcademicYearCode is null
            // blocks no deletion.
            builder.HasOne(d => d.AcademicYear)
                    .WithMany(r => r.Courses)
                    .HasForeignKey(d => d.AcademicYearCode)
                    .OnDelete(DeleteBehavior.Restrict);
			
            #endregion
        }
    }
}
