/*
 * Maps CoursePlanSessionAttendance to Training.CoursePlanSessionAttendances, where each row
 * records a required Status for one employee at one course plan session, with an owned Audit.
 * Attendance hangs off a session rather than a course plan, so a plan reaches its attendance only
 * through its sessions.
 */
using global::DAL.Training.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Internal;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.Training.DbConfiguration
{
    public class CoursePlanSessionAttendanceConfig : IEntityTypeConfiguration<CoursePlanSessionAttendance>
    {
        public void Configure(EntityTypeBuilder<CoursePlanSessionAttendance> builder)
        {

            builder.ToTable("CoursePlanSessionAttendances", "Training");

            builder.HasKey(e => e.CoursePlanSessionAttendanceCode);

            builder.Property(c => c.CoursePlanSessionCode).IsRequired();
            builder.Property(c => c.EmployeeCode).IsRequired();
            builder.Property(c => c.Status).IsRequired();



            #region Owned Entities

            // Audit is stored as columns of this table; the creation fields are required and
            // ModificationDate may be null.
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

            // Restrict keeps a session from being deleted while attendance rows still point at it,
            // so those rows must be removed first.
            builder.HasOne(o => o.CoursePlanSession)
                    .WithMany(m => m.CoursePlanSessionAttendances)
                    .HasForeignKey(d => d.CoursePlanSessionCode)
                      .OnDelete(DeleteBehavior.Restrict);


            // Employee gets no collection back, matching the other employee links.
            builder.HasOne(o => o.Employee)
                    .WithMany()
                    .HasForeignKey(fk => fk.EmployeeCode)
                    .OnDelete(DeleteBehavior.Restrict);


            #endregion { Relations }
        }
    }
}
