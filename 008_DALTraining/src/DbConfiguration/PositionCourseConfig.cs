/*
 * Maps PositionCourse to dbo.Rec_PositionCourses, outside the Training schema used by the other
 * course tables, and pairs a required PositionCode with a required CourseCode.
 */
using global::SharedKernel.Training;
using global::DAL.Training.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Internal;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Training;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.Training.DbConfiguration
{
    public class PositionCourseConfig : IEntityTypeConfiguration<PositionCourse>
    {
        public void Configure(EntityTypeBuilder<PositionCourse> builder)
        {

            builder.ToTable("Rec_PositionCourses", "dbo");

            builder.HasKey(c => c.PositionCourseCode);

            builder.Property(c => c.PositionCode).IsRequired();
            builder.Property(c => c.CourseCode).IsRequired();


            #region Relations

            // With ClientSetNull, EF Core clears CourseCode on tracked rows when their course is
            // deleted, and the database applies no cascade. Course lists these rows in
            // PositionCourses.
            builder.HasOne(d => d.Course)
                    .WithMany(p => p.PositionCourses)
                    .HasForeignKey(d => d.CourseCode)
                    .OnDelete(DeleteBehavior.ClientSetNull);


            #endregion { Relations }

        }
    }
}
