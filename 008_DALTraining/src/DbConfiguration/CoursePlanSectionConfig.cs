/*
 * Maps CoursePlanSection to Training.CoursePlanSections, a join row with its own key that links a
 * course plan to a section and stores a required IsForAllPositions flag.
 */
using DAL.Training.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.Training;

namespace DAL.Training.DbConfiguration;

public class CoursePlanSectionConfig : IEntityTypeConfiguration<CoursePlanSection>
{

    public void Configure(EntityTypeBuilder<CoursePlanSection> builder)
    {
        builder.ToTable("CoursePlanSections", "Training");

        builder.HasKey(e => e.CoursePlanSectionCode);

        //Mapping of Properties
        builder.Property(c => c.CoursePlanCode).IsRequired();
        builder.Property(c => c.SectionCode).IsRequired();
        builder.Property(c => c.IsForAllPositions).IsRequired();


        //Mapping Relations
        builder.HasOne(o => o.CoursePlan).WithMany(m => m.CoursePlanSections).HasForeignKey(d => d.CoursePlanCode).OnDelete(DeleteBehavior.Restrict);
        // Section has no back collection, and with Restrict, deleting a plan or section still
        // linked here fails instead of cascading.
        builder.HasOne(o => o.Section).WithMany().HasForeignKey(fk => fk.SectionCode).OnDelete(DeleteBehavior.Restrict);

    }
}
