/*
 * Maps the Course entity for EF Core to the Courses table, keyed on CourseCode, with length caps
 * on its two name columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;



using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.Entities;


namespace DAL.PMS.DbConfiguration.NotDatabaseUpdatedConfigs
{
    public class CourseConfig : IEntityTypeConfiguration<Course>
    {
        public void Configure(EntityTypeBuilder<Course> builder)
        {
            builder.HasKey(e => e.CourseCode);


            builder.ToTable("Courses");

            // Name gets a tighter cap (20) than Arabic_Name (50); these caps set the column sizes
            // EF expects.
            builder.Property(e => e.Name)
                .HasMaxLength(20)
                ;

            builder.Property(e => e.Arabic_Name)
                .HasMaxLength(50)
                ;
        }
    }
}
