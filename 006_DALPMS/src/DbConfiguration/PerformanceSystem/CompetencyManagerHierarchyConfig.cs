/*
 * Maps manager-hierarchy entries for competency evaluation to the PMS.CompetencyManagerHierarchies
 * table, each holding a required user type code. The foreign key CompetencyTypeSettingDetailCode
 * targets the key of CompetencyManagerEvaluation rather than the detail itself. A manager
 * evaluation row must therefore exist for a detail before entries can be added, and Restrict
 * blocks deleting that row while entries remain.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class CompetencyManagerHierarchyConfig : IEntityTypeConfiguration<CompetencyManagerHierarchy>
    {
        public void Configure(EntityTypeBuilder<CompetencyManagerHierarchy> builder)
        {
            builder.ToTable("CompetencyManagerHierarchies", "PMS");
            #region Primary Key

            builder.HasKey(e => e.CompetencyManagerHierarchyCode);

            #endregion

            #region Columns

            builder.Property(c => c.CompetencyTypeSettingDetailCode).IsRequired();
            builder.Property(c => c.UserTypeCode).IsRequired();

            #endregion
            
            #region Relationships

            // CompetencyManagerHierarchy -> CompetencyManagerEvaluation (Many-to-One)
            builder.HasOne(d => d.CompetencyManagerEvaluation)
                .WithMany(r => r.CompetencyManagerHierarchies)
                .HasForeignKey(d => d.CompetencyTypeSettingDetailCode)
                .OnDelete(DeleteBehavior.Restrict);

            #endregion
        }
    }
}
