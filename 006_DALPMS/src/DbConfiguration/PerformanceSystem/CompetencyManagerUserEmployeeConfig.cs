/*
 * Maps the CompetencyManagerUserEmployee entity to the PMS.CompetencyManagerUserEmployees table
 * while EF Core builds its model, keying rows by CompetencyManagerUserEmployeeCode and requiring
 * both codes.
 */
using DAL.PMS.Entities;
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class CompetencyManagerUserEmployeeConfig : IEntityTypeConfiguration<CompetencyManagerUserEmployee>
    {
        public void Configure(EntityTypeBuilder<CompetencyManagerUserEmployee> builder)
        {

            builder.ToTable("CompetencyManagerUserEmployees", "PMS");
            
            builder.HasKey(e => e.CompetencyManagerUserEmployeeCode);           
            builder.Property(c => c.CompetencyManagerUserCode).IsRequired();
            // EmployeeCode is stored only as a required plain column; no relationship is
            // configured for it here.
            builder.Property(c => c.EmployeeCode).IsRequired();

            // Each row points to one CompetencyManagerUser through CompetencyManagerUserCode;
            // Restrict means a user that still has rows here cannot be deleted, and no rows are
            // cascaded away.
            builder.HasOne(d => d.CompetencyManagerUser)
                    .WithMany(r => r.CompetencyManagerUserEmployees)
                    .HasForeignKey(d => d.CompetencyManagerUserCode)
                    .OnDelete(DeleteBehavior.Restrict);

          

        }
    }
}
