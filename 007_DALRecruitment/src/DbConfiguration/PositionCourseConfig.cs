/*
 * Maps the join between positions and courses onto dbo.Rec_PositionCourses; each row pairs one
 * PositionCode with one CourseCode under its own PositionCourseCode key.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    public class PositionCourseConfig : IEntityTypeConfiguration<PositionCourse>
    {
        public void Configure(EntityTypeBuilder<PositionCourse> builder)
        {

            builder.ToTable("Rec_PositionCourses", "dbo");

            builder.HasKey(c => c.PositionCourseCode);


            // Both codes are required, so a row cannot be saved without naming both a position and
            // a course.
            builder
                .Property(c => c.PositionCode)
                .IsRequired(); 

            builder.Property(c => c.CourseCode)
                .IsRequired();

 

            
            // Neither relationship names its constraint, so EF generates the names; both use
            // ClientSetNull, which leaves the database without a cascade.
            builder.HasOne(d => d.PositionNavigation)
                .WithMany(p => p.PositionCourses)
                .HasForeignKey(d => d.PositionCode)
                .OnDelete(DeleteBehavior.ClientSetNull);

            

            builder.HasOne(d => d.Course)
                .WithMany(p => p.PositionCourses)
                .HasForeignKey(d => d.CourseCode)
                .OnDelete(DeleteBehavior.ClientSetNull); 

        }
    }
}
