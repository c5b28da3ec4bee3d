/*
 * Maps CoursePlanSession to Training.CoursePlanSessions, where each row is one dated meeting of a
 * course plan with start and end times and an owned Audit. Sessions are the principal for
 * attendance rows and themselves depend on a course plan. Both links restrict delete, so removal
 * has to go from attendance to session to plan.
 */
using global::DAL.Training.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Internal;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.Training;

namespace DAL.Training.DbConfiguration
{
    public class CoursePlanSessionConfig : IEntityTypeConfiguration<CoursePlanSession>
    {
        public void Configure(EntityTypeBuilder<CoursePlanSession> builder)
        {

            builder.ToTable("CoursePlanSessions", "Training");

            builder.HasKey(e => e.CoursePlanSessionCode);



            builder.Property(c => c.CoursePlanCode).IsRequired();
            // Date and time are kept in separate columns: SessionDate uses the DataTypeDate column
            // type, and FromTime and ToTime use DataTypeTime, all taken from
            // PropertiesDataTypeSQL.
            builder.Property(c => c.SessionDate).IsRequired()
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDate);
            builder.Property(c => c.FromTime).IsRequired()
                .HasColumnType(PropertiesDataTypeSQL.DataTypeTime);
            builder.Property(c => c.ToTime).IsRequired()
                .HasColumnType(PropertiesDataTypeSQL.DataTypeTime);




            #region Owned Entities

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

            // The plan sees its sessions through CoursePlanSessions, and Restrict blocks deleting
            // a plan that still has sessions.
            builder.HasOne(o => o.CoursePlan)
                      .WithMany(m => m.CoursePlanSessions)
                      .HasForeignKey(d => d.CoursePlanCode)
                      .OnDelete(DeleteBehavior.Restrict);




            #endregion { Relations }
        }
    }
}
