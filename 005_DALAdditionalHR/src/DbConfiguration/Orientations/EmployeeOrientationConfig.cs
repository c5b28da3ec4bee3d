/*
 * Maps an employee's orientation record to the EmployeOrientation table for EF Core, which runs
 * Configure while it builds the model. It sets the key, stores four date properties as SQL Server
 * datetime rather than datetime2, limits the note to 250 characters, and links each row to one
 * Orientation through OrientationCode.
 */
using DAL.AdditionalHR.Entities.Orientations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using System.Diagnostics.CodeAnalysis;

namespace DAL.AdditionalHR.DbConfiguration.Orientations
{
    public class EmployeeOrientationConfig : IEntityTypeConfiguration<EmployeeOrientation>
    {
        public void Configure(EntityTypeBuilder<EmployeeOrientation> entity)
        {
            entity.HasKey(e => e.EmployeOrientationCode);

            entity.ToTable("EmployeOrientation");

            entity.Property(e => e.ClosedDate).HasColumnType("datetime");

            entity.Property(e => e.DisplayOrientationFromDate).HasColumnType("datetime");

            entity.Property(e => e.DisplayOrientationToDate).HasColumnType("datetime");

            entity.Property(e => e.EmployeNote).HasMaxLength(250);

            entity.Property(e => e.LastRemindTime).HasColumnType("datetime");

            // With ClientSetNull, deleting a tracked Orientation sets OrientationCode to null on
            // the tracked rows here. The database constraint itself takes no cascade action.
            entity.HasOne(d => d.OrientationCodeNavigation)
                .WithMany(p => p.EmployeOrientations)
                .HasForeignKey(d => d.OrientationCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_EmployeOrientation_Orientation");
        }
    }
}
