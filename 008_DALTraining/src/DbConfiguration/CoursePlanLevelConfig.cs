/*
 * Maps CoursePlanLevel to Training.CoursePlanLevels, a join row with its own key that ties one
 * course plan to one level and carries two optional descriptions of up to the _500_ length.
 */
using DAL.Training.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.Training;

namespace DAL.Training.DbConfiguration;

public class CoursePlanLevelConfig : IEntityTypeConfiguration<CoursePlanLevel>
{

    public void Configure(EntityTypeBuilder<CoursePlanLevel> builder)
    {
        builder.ToTable("CoursePlanLevels", "Training");

        builder.HasKey(e => e.CoursePlanLevelCode);

        //Mapping of Properties
        builder.Property(c => c.CoursePlanCode).IsRequired();
        builder.Property(c => c.LevelCode).IsRequired();
        builder.Property(c => c.DescriptionAr).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
        builder.Property(c => c.DescriptionEn).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);


        //Mapping Relations
        builder.HasOne(o => o.CoursePlan).WithMany(m => m.CoursePlanLevels).HasForeignKey(d => d.CoursePlanCode).OnDelete(DeleteBehavior.Restrict);
        // With Restrict on both links, a plan or level cannot be deleted while rows here still
        // reference it; Level exposes no collection back to these rows.
        builder.HasOne(o => o.Level).WithMany().HasForeignKey(fk => fk.LevelCode).OnDelete(DeleteBehavior.Restrict);

    }
}
