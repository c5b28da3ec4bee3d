/*
 * Maps CoursePlanPosition to Training.CoursePlanPositions, a join row with its own key that links
 * one course plan to one position; both foreign keys are required.
 */
using DAL.Training.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.Training;

namespace DAL.Training.DbConfiguration;

public class CoursePlanPositionConfig : IEntityTypeConfiguration<CoursePlanPosition>
{

    public void Configure(EntityTypeBuilder<CoursePlanPosition> builder)
    {
        builder.ToTable("CoursePlanPositions", "Training");

        builder.HasKey(e => e.CoursePlanPositionCode);

        //Mapping of Properties
        builder.Property(c => c.CoursePlanCode).IsRequired();
        builder.Property(c => c.PositionCode).IsRequired();


        //Mapping Relations
        builder.HasOne(o => o.CoursePlan).WithMany(m => m.CoursePlanPositions).HasForeignKey(d => d.CoursePlanCode).OnDelete(DeleteBehavior.Restrict);
        // Position has no back collection, and Restrict keeps a position or plan from being
        // deleted while a link row here still references it.
        builder.HasOne(o => o.Position).WithMany().HasForeignKey(fk => fk.PositionCode).OnDelete(DeleteBehavior.Restrict);

    }
}
