/*
 * Maps the AppraisalGoalObjective entity to the PMS.AppraisalGoalObjectives table, keyed by
 * AppraisalGoalObjectiveCode. EF Core calls Configure once while it builds the model. The owned
 * Audit block is stored as columns of this same table. Each objective must belong to one
 * goal-setting detail row, and that link uses Restrict, so deleting a detail is refused while
 * objectives still point at it instead of cascading.
 */
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem;

public class AppraisalGoalObjectiveConfig :IEntityTypeConfiguration<AppraisalGoalObjective>
{	
	public void Configure(EntityTypeBuilder<AppraisalGoalObjective> builder)
	{
		builder.ToTable("AppraisalGoalObjectives","PMS");
		//primary key
		builder.HasKey(e => e.AppraisalGoalObjectiveCode);
		
		builder.Property(c => c.AppraisalGoalSettingDetailCode).IsRequired();
		// The department code is capped at the shared 20-character length, so longer values fail
		// when saved.
		builder.Property(c => c.DepartmentCode).IsRequired().HasMaxLength(PropertiesLengthFields._20_);
		builder.Property(c => c.ApprovedDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
 
    
		// Audit is an owned type, so its four fields become columns on this table, and
		// HasColumnName replaces EF's default Audit_ prefix with the plain CreateModify property
		// names.
		builder.OwnsOne(b => b.Audit,b => {
			b.Property(b => b.CreatedBy).HasColumnName(nameof(CreateModify.CreatedBy)).IsRequired();
			b.Property(b => b.ModifiedBy).HasColumnName(nameof(CreateModify.ModifiedBy)).IsRequired(false);
			b.Property(b => b.CreationDate).HasColumnName(nameof(CreateModify.CreationDate)).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
			b.Property(b => b.ModificationDate).HasColumnName(nameof(CreateModify.ModificationDate)).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);
		});

		// Marking the owned navigation required keeps the creator and creation-date columns NOT
		// NULL; as an optional owned type sharing the table, EF would make them nullable.
		builder.Navigation(e => e.Audit).IsRequired();


		//----AppraisalGoalObjective

		builder.HasOne(d => d.AppraisalGoalSettingDetail)
			   .WithMany(r => r.AppraisalGoalObjectives)
			   .HasForeignKey(d => d.AppraisalGoalSettingDetailCode)
			   .OnDelete(DeleteBehavior.Restrict);

		


		
	}
}
