/*
 * Maps the Position entity for Entity Framework Core. The table name comes from EF Core's
 * convention, since no table name is set here. PositionCode is a length-limited key. Many numeric
 * and flag columns receive a database-side default of 0, and several strings get size limits.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;

namespace SharedKernel.DAL.DbConfiguration
{
    public class PositionConfig : IEntityTypeConfiguration<Position>
    {
        public void Configure(EntityTypeBuilder<Position> builder)
        {
            // This is a single-column key on PositionCode. Because the key is a string, its length
            // must fit the 30 characters set on the next line.
            builder.HasKey(e => new { e.PositionCode });

            builder.Property(e => e.PositionCode).HasMaxLength(30);

            // Each `((0))` default is applied by SQL Server only when an insert leaves the column
            // out. EF Core leaves it out when the property equals its CLR default, so a false flag
            // or zero number still ends up as 0.
            builder.Property(e => e.Actual)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.Arabic_Name).HasMaxLength(150);

            builder.Property(e => e.AverageSalary)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.Budget)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.CertificateOfMeasuringtheLevelOfSkillRequired)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.Closed)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.DrivingLicenceRequired)
                .HasDefaultValueSql("((0))");

            // GradeCode and LevelCode default to 0 like the flags. A row saved without them
            // therefore points at code 0 rather than NULL.
            builder.Property(e => e.GradeCode)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.GuestCode)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.HealthCertificate)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.HiddenInChart)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.HideEmployees)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.InFirstSlide)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.IsDifferent)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.IsFirstPosition)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.LevelCode)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.MarineCertificateRequired)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.Name).HasMaxLength(150);

            builder.Property(e => e.PerformanceFormType).HasMaxLength(50);

            builder.Property(e => e.RescueCertificateRequired)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.SubPosition)
                .HasDefaultValueSql("((0))");

            // UpperPosition is limited to 20 characters while PositionCode allows 30, so a longer
            // code cannot be stored here.
            builder.Property(e => e.UpperPosition).HasMaxLength(20);

            builder.Property(e => e.WDName).HasMaxLength(200);

        }
    }
}
