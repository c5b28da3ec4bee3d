/*
 * Maps CoursePlanRegistration to Training.CoursePlanRegistrations, one row per employee
 * registration in a course plan, with a required RegistrationStatus. It follows the same Audit
 * mapping and the same restrict-on-delete links to CoursePlan and Employee as the other course
 * plan configurations.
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
    public class CoursePlanRegistrationConfig : IEntityTypeConfiguration<CoursePlanRegistration>
    {
        public void Configure(EntityTypeBuilder<CoursePlanRegistration> builder)
        {

            builder.ToTable("CoursePlanRegistrations", "Training");

            builder.HasKey(e => e.CoursePlanRegistrationCode);

            builder.Property(c => c.CoursePlanCode).IsRequired();
            builder.Property(c => c.EmployeeCode).IsRequired();
            builder.Property(c => c.RegistrationStatus).IsRequired();


            #region Owned Entities

            // CreatedBy and CreationDate are required and ModificationDate is nullable. Both dates
            // take their column type from PropertiesDataTypeSQL.DataTypeDateTime, so changing that
            // constant changes the column type in every configuration that uses it.
            builder.OwnsOne(b => b.Audit);


            builder.OwnsOne(b => b.Audit)
                .Property(b => b.CreatedBy)
                .IsRequired();
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.CreationDate)
                .IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

            builder.OwnsOne(b => b.Audit)
                .Property(b => b.ModificationDate)
                .IsRequired(false).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);


            #endregion { Owned Entities }


            #region Relations


            builder.HasOne(o => o.CoursePlan)
                      .WithMany(m => m.CoursePlanRegistrations)
                      .HasForeignKey(d => d.CoursePlanCode)
                      .OnDelete(DeleteBehavior.Restrict);


            // Restrict here means an employee cannot be deleted while registrations still
            // reference it.
            builder.HasOne(o => o.Employee)
                    .WithMany()
                    .HasForeignKey(fk => fk.EmployeeCode)
                    .OnDelete(DeleteBehavior.Restrict);


            #endregion { Relations }
        }
    }
}
