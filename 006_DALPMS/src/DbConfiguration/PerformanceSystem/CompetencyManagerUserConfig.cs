/*
 * Maps the users assigned as managers for a competency type setting detail to the
 * PMS.CompetencyManagerUsers table, keyed by the row's own code. Each row references
 * CompetencyManagerEvaluation through CompetencyTypeSettingDetailCode, which is that table's key.
 * A manager evaluation must exist first, and Restrict stops it being deleted while users are still
 * attached.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class CompetencyManagerUserConfig : IEntityTypeConfiguration<CompetencyManagerUser>
    {
        public void Configure(EntityTypeBuilder<CompetencyManagerUser> builder)
        {
            builder.ToTable("CompetencyManagerUsers", "PMS");
            #region Primary Key

            builder.HasKey(e => e.CompetencyManagerUserCode);

            #endregion

            #region Columns

            builder.Property(c => c.CompetencyTypeSettingDetailCode).IsRequired();
            builder.Property(c => c.UserCode).IsRequired();

            #endregion
            
            #region Relationships

            // CompetencyManagerUser -> CompetencyManagerEvaluation (Many-to-One)
            builder.HasOne(d => d.CompetencyManagerEvaluation)
                .WithMany(r => r.CompetencyManagerUsers)
                .HasForeignKey(d => d.CompetencyTypeSettingDetailCode)
                .OnDelete(DeleteBehavior.Restrict);

            #endregion
        }
    }
}
