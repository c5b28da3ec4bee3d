/*
 * Maps AppraisalGoalObjectiveDetail rows to PMS.AppraisalGoalObjectiveDetails, keyed by
 * AppraisalGoalObjectiveDetailCode. Each detail hangs off one parent objective and also references
 * a measure tool, an evaluation and an objective. All four relationships use Restrict, so a
 * referenced row cannot be deleted while details still point at it. The audit columns follow the
 * same owned-type mapping as the objective table, but here the database can supply the creator and
 * creation time.
 */
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem;

public class AppraisalGoalObjectiveDetailConfig :IEntityTypeConfiguration<AppraisalGoalObjectiveDetail>
{	
	public void Configure(EntityTypeBuilder<AppraisalGoalObjectiveDetail> builder)
	{
		builder.ToTable("AppraisalGoalObjectiveDetails","PMS");
		//primary key
		builder.HasKey(e => e.AppraisalGoalObjectiveDetailCode);
		
		builder.Property(c => c.AppraisalGoalObjectiveCode).IsRequired();
		builder.Property(c => c.MeasureToolCode).IsRequired();
		builder.Property(c => c.Weight).IsRequired();
		builder.Property(c => c.Target).IsRequired();
		// WeightForGoal is forced to SQL float, an 8-byte approximate type, and unlike Weight it
		// is not marked required.
		builder.Property(c => c.WeightForGoal).HasColumnType("float");
		builder.Property(c => c.ApprovedDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
		// Comments are limited to the shared 500-character length.
		builder.Property(c => c.Comment).HasMaxLength(PropertiesLengthFields._500_);
 
    
		builder.OwnsOne(b => b.Audit,b => {
			// Because of HasDefaultValue(1), EF omits CreatedBy from the insert while it still
			// holds its CLR default, and the database then stores 1. As a result, an explicit
			// default value can never be saved through EF.
			b.Property(b => b.CreatedBy).HasColumnName(nameof(CreateModify.CreatedBy)).HasDefaultValue(1).IsRequired();
			b.Property(b => b.ModifiedBy).HasColumnName(nameof(CreateModify.ModifiedBy)).IsRequired(false);
			// GETDATE() is evaluated by SQL Server at insert time, so an unset CreationDate takes
			// the database server's clock, not the application's.
			b.Property(b => b.CreationDate).HasColumnName(nameof(CreateModify.CreationDate)).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasDefaultValueSql("GETDATE()").IsRequired();
			b.Property(b => b.ModificationDate).HasColumnName(nameof(CreateModify.ModificationDate)).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);
		});

		// As with the parent table, this keeps the owned audit columns non-nullable.
		builder.Navigation(e => e.Audit).IsRequired();


		//----AppraisalGoalObjectiveDetail

		builder.HasOne(d => d.AppraisalGoalObjective)
			   .WithMany(r => r.AppraisalGoalObjectiveDetails)
			   .HasForeignKey(d => d.AppraisalGoalObjectiveCode)
			   .OnDelete(DeleteBehavior.Restrict);

		builder.HasOne(d => d.MeasureTool)
			   .WithMany(r => r.AppraisalGoalObjectiveDetails)
			   .HasForeignKey(d => d.MeasureToolCode)
			   .OnDelete(DeleteBehavior.Restrict);

		// EvaluationCode and ObjectiveCode are not marked required above, so whether these two
		// links are optional follows their CLR types.
		builder.HasOne(d => d.Evaluation)
			   .WithMany(r => r.AppraisalGoalObjectiveDetails)
			   .HasForeignKey(d => d.EvaluationCode)
			   .OnDelete(DeleteBehavior.Restrict);

		builder.HasOne(d => d.Objective)
			   .WithMany(r => r.AppraisalGoalObjectiveDetails)
			   .HasForeignKey(d => d.ObjectiveCode)
			   .OnDelete(DeleteBehavior.Restrict);

		


		
	}
}
