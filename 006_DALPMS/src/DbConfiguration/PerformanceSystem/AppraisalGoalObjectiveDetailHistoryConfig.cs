/*
 * Maps AppraisalGoalObjectiveDetailHistory rows to PMS.AppraisalGoalObjectiveDetailHistories. The
 * table has its own HistoryCode key, so one detail can collect many history rows. Each row must
 * carry a department, an objective and a target user code. The link back to the detail uses
 * Restrict, so a detail with history cannot be deleted through a cascade.
 */
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem;

public class AppraisalGoalObjectiveDetailHistoryConfig :IEntityTypeConfiguration<AppraisalGoalObjectiveDetailHistory>
{	
	public void Configure(EntityTypeBuilder<AppraisalGoalObjectiveDetailHistory> builder)
	{
		builder.ToTable("AppraisalGoalObjectiveDetailHistories","PMS");
		//primary key
		builder.HasKey(e => e.HistoryCode);
		
		builder.Property(c => c.AppraisalGoalObjectiveDetailCode).IsRequired();
		builder.Property(c => c.DepartmentCode).IsRequired();
		builder.Property(c => c.ObjectiveCode).IsRequired();
		builder.Property(c => c.ToUserCode).IsRequired();
 
    
		// Audit here uses the Creation shape, with only creator and creation-date columns and no
		// modification pair. Neither column has a database default, so whatever the entity holds
		// is written.
		builder.OwnsOne(b => b.Audit,b => {
			b.Property(b => b.CreatedBy).HasColumnName(nameof(Creation.CreatedBy)).IsRequired();
			b.Property(b => b.CreationDate).HasColumnName(nameof(Creation.CreationDate)).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
		});

		// Requiring the navigation keeps both audit columns NOT NULL.
		builder.Navigation(e => e.Audit).IsRequired();


		//----AppraisalGoalObjectiveDetailHistory

		builder.HasOne(d => d.AppraisalGoalObjectiveDetail)
			   .WithMany(r => r.AppraisalGoalObjectiveDetailHistories)
			   .HasForeignKey(d => d.AppraisalGoalObjectiveDetailCode)
			   .OnDelete(DeleteBehavior.Restrict);

		


		
	}
}
