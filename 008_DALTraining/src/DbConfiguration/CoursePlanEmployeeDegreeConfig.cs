/*
 * Maps CoursePlanEmployeeDegree to Training.CoursePlanEmployeeDegrees, where each row holds a
 * required Degree for one employee in one course plan, plus an owned Audit value. Because Audit is
 * an owned type, its fields are stored as columns of this same table rather than in a separate
 * one.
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
    public class CoursePlanEmployeeDegreeConfig : IEntityTypeConfiguration<CoursePlanEmployeeDegree>
    {
        public void Configure(EntityTypeBuilder<CoursePlanEmployeeDegree> builder)
        {

            builder.ToTable("CoursePlanEmployeeDegrees", "Training");

            builder.HasKey(e => e.CoursePlanEmployeeDegreeCode);

            builder.Property(c => c.CoursePlanCode).IsRequired();
            builder.Property(c => c.EmployeeCode).IsRequired();
            builder.Property(c => c.Degree).IsRequired();




            #region Owned Entities

            // Each later OwnsOne call returns a builder for this same owned Audit, so those calls
            // add settings to one mapping rather than creating new ones. CreatedBy and
            // CreationDate are required, and ModificationDate may be null.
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

            // Restrict blocks deleting a course plan that still has degree rows; they must be
            // removed first.
            builder.HasOne(o => o.CoursePlan)
                      .WithMany(m => m.CoursePlanEmployeeDegrees)
                      .HasForeignKey(d => d.CoursePlanCode)
                      .OnDelete(DeleteBehavior.Restrict);


            builder.HasOne(o => o.Employee)
                    .WithMany()
                    .HasForeignKey(fk => fk.EmployeeCode)
                    .OnDelete(DeleteBehavior.Restrict);


            #endregion { Relations }
        }
    }
}
