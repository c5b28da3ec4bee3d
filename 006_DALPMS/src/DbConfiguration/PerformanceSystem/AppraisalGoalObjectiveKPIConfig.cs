/*
 * Maps AppraisalGoalObjectiveKPI rows to PMS.AppraisalGoalObjectiveKPIs. Each row ties one
 * objective detail to a KPI element and a measure tool, with a required weight and target. No
 * owned Audit block is configured, so this table has no creator or date columns. All three
 * relationships use Restrict, so none of the referenced rows can be deleted while KPI rows still
 * point at them.
 */
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem;

public class AppraisalGoalObjectiveKPIConfig :IEntityTypeConfiguration<AppraisalGoalObjectiveKPI>
{	
	public void Configure(EntityTypeBuilder<AppraisalGoalObjectiveKPI> builder)
	{
		builder.ToTable("AppraisalGoalObjectiveKPIs","PMS");
		//primary key
		builder.HasKey(e => e.AppraisalGoalObjectiveKPICode);
		
		builder.Property(c => c.AppraisalGoalObjectiveDetailCode).IsRequired();
		builder.Property(c => c.KPIElementCode).IsRequired();
		builder.Property(c => c.MeasureToolCode).IsRequired();
		builder.Property(c => c.Weight).IsRequired();
		// No column type is set for Weight or Target, so their SQL types come from EF's defaults
		// for their CLR types.
		builder.Property(c => c.Target).IsRequired();
 

		//----AppraisalGoalObjectiveKPI

		builder.HasOne(d => d.AppraisalGoalObjectiveDetail)
			   .WithMany(r => r.AppraisalGoalObjectiveKPIs)
			   .HasForeignKey(d => d.AppraisalGoalObjectiveDetailCode)
			   .OnDelete(DeleteBehavior.Restrict);

		// A KPI element can be reused across many KPI rows through this one-to-many link.
		builder.HasOne(d => d.KPIElement)
			   .WithMany(r => r.AppraisalGoalObjectiveKPIs)
			   .HasForeignKey(d => d.KPIElementCode)
			   .OnDelete(DeleteBehavior.Restrict);

		builder.HasOne(d => d.MeasureTool)
			   .WithMany(r => r.AppraisalGoalObjectiveKPIs)
			   .HasForeignKey(d => d.MeasureToolCode)
			   .OnDelete(DeleteBehavior.Restrict);

		


		
	}
}
