/*
 * Maps the goal lines of a goal setting to AppraisalGoalSettingDetails, linking each line to its
 * parent goal setting and to a company goal, goal type, measure tool and evaluation. Weight and
 * Target are required on every row. Every relationship is Restrict, so none of the referenced rows
 * can be deleted while a detail still uses it.
 */
using DAL.PMS.DbEntitiesBase.PerformanceSystem;
using DAL.PMS.Entities;
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.PMS.DbConfiguration.PerformanceSystem;

public class AppraisalGoalSettingDetailConfig : IEntityTypeConfiguration<AppraisalGoalSettingDetail>
{


    public void Configure(EntityTypeBuilder<AppraisalGoalSettingDetail> builder)
    {
        builder.ToTable("AppraisalGoalSettingDetails", DataBaseSchema.PMS);

        builder.HasKey(e => e.AppraisalGoalSettingDetailCode);

        builder.Property(c => c.AppraisalGoalSettingCode)
            .IsRequired();

        builder.Property(c => c.CompanyGoalCode)
            .IsRequired();
        builder.Property(c => c.GoalTypeCode)
            .IsRequired();

        builder.Property(c => c.MeasureToolCode)
            .IsRequired();
        builder.Property(c => c.Weight)
            .IsRequired();

        builder.Property(c => c.Target)
            .IsRequired();

        builder.HasOne(d => d.AppraisalGoalSetting).WithMany(r => r.AppraisalGoalSettingDetails).HasForeignKey(d => d.AppraisalGoalSettingCode).OnDelete(DeleteBehavior.Restrict);
        builder.HasOne(d => d.CompanyGoal).WithMany(r => r.AppraisalGoalSettingDetails).HasForeignKey(d => d.CompanyGoalCode).OnDelete(DeleteBehavior.Restrict);
        builder.HasOne(d => d.GoalType).WithMany(r => r.AppraisalGoalSettingDetails).HasForeignKey(d => d.GoalTypeCode).OnDelete(DeleteBehavior.Restrict);
        builder.HasOne(d => d.MeasureTool).WithMany(r => r.AppraisalGoalSettingDetails).HasForeignKey(d => d.MeasureToolCode).OnDelete(DeleteBehavior.Restrict);
        // Unlike the other four foreign keys, EvaluationCode gets no IsRequired here, so whether a
        // detail must have an evaluation follows from the property's own CLR type.
        builder.HasOne(d => d.Evaluation).WithMany(r => r.AppraisalGoalSettingDetails).HasForeignKey(d => d.EvaluationCode).OnDelete(DeleteBehavior.Restrict);
    }
}
