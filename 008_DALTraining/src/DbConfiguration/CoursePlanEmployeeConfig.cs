/*
 * Maps the CoursePlanEmployee entity to Training.CoursePlanEmployees with EF Core, keyed by
 * CoursePlanEmployeeCode, and links each row to one course plan and one employee.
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
    public class CoursePlanEmployeeConfig : IEntityTypeConfiguration<CoursePlanEmployee>
    {
        public void Configure(EntityTypeBuilder<CoursePlanEmployee> builder)
        {

            builder.ToTable("CoursePlanEmployees", "Training");

            builder.HasKey(e => e.CoursePlanEmployeeCode);

            builder.Property(c => c.CoursePlanCode).IsRequired();
            builder.Property(c => c.EmployeeCode).IsRequired();


            #region Relations


            // Restrict means deleting a course plan that still has employee rows fails instead of
            // removing them; the plan reaches these rows through its CoursePlanEmployees
            // collection.
            builder.HasOne(o => o.CoursePlan)
                      .WithMany(m => m.CoursePlanEmployees)
                      .HasForeignKey(d => d.CoursePlanCode)
                      .OnDelete(DeleteBehavior.Restrict);


            // WithMany() with no argument leaves Employee without a collection back to these rows.
            builder.HasOne(o => o.Employee)
                    .WithMany()
                    .HasForeignKey(fk => fk.EmployeeCode)
                    .OnDelete(DeleteBehavior.Restrict);


            #endregion { Relations }
        }
    }
}
