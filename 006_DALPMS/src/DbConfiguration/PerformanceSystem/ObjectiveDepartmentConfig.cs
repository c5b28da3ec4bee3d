/*
 * Maps ObjectiveDepartment to the PMS.ObjectiveDepartments table keyed on ObjectiveDepartmentCode,
 * with a required DepartmentCode and a required ObjectiveCode tying each row to one Objective.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.Global;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class ObjectiveDepartmentConfig : IEntityTypeConfiguration<ObjectiveDepartment>
    {
        public void Configure(EntityTypeBuilder<ObjectiveDepartment> builder)
        {

            builder.ToTable("ObjectiveDepartments", "PMS");

            // Primary Key
            builder.HasKey(e => e.ObjectiveDepartmentCode);


            // Required Fields
            builder.Property(c => c.DepartmentCode).IsRequired().HasMaxLength(PropertiesLengthFields._20_);
		
			builder.Property(c => c.ObjectiveCode).IsRequired();

            
    
		
			// Restrict keeps deleting an Objective from cascading to its department rows, and
			// WithMany fills Objective.ObjectiveDepartments from this link.
			builder.HasOne(d => d.Objective).WithMany(r => r.ObjectiveDepartments).HasForeignKey(d => d.ObjectiveCode).OnDelete(DeleteBehavior.Restrict);

        }


    }
}
