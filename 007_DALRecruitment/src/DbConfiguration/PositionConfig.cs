/*
 * Maps positions onto the Positions table with a string key of up to 30 characters, length caps on
 * text columns, zero database defaults on many flag and numeric columns, and a link to a job
 * category.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    public class PositionConfig : IEntityTypeConfiguration<Position>
    {
        public void Configure(EntityTypeBuilder<Position> builder)
        {
            builder.HasKey(e => e.PositionCode);

            builder.ToTable("Positions");

            // Because the key is sized at 30 characters, no position code longer than that can be
            // stored.
            builder.Property(e => e.PositionCode)
                .HasMaxLength(30);
            // Each ((0)) default applies only when EF leaves the column out of the INSERT. EF does
            // that while the property still holds its CLR default, and it sends any other value
            // set in code as is.
            builder.Property(e => e.Actual).HasDefaultValueSql("((0))");
            builder.Property(e => e.Arabic_Name).HasMaxLength(150);
            builder.Property(e => e.AverageSalary).HasDefaultValueSql("((0))");
            builder.Property(e => e.Budget).HasDefaultValueSql("((0))");
            builder.Property(e => e.CertificateOfMeasuringtheLevelOfSkillRequired).HasDefaultValueSql("((0))");
            builder.Property(e => e.Closed).HasDefaultValueSql("((0))");
            builder.Property(e => e.DrivingLicenceRequired).HasDefaultValueSql("((0))");
            builder.Property(e => e.GradeCode).HasDefaultValueSql("((0))");
            builder.Property(e => e.GuestCode).HasDefaultValueSql("((0))");
            builder.Property(e => e.HealthCertificate).HasDefaultValueSql("((0))");
            builder.Property(e => e.HiddenInChart).HasDefaultValueSql("((0))");
            builder.Property(e => e.HideEmployees).HasDefaultValueSql("((0))");
            builder.Property(e => e.InFirstSlide).HasDefaultValueSql("((0))");
            builder.Property(e => e.IsDifferent).HasDefaultValueSql("((0))");
            builder.Property(e => e.IsFirstPosition).HasDefaultValueSql("((0))");
            builder.Property(e => e.LevelCode).HasDefaultValueSql("((0))");
            builder.Property(e => e.MarineCertificateRequired).HasDefaultValueSql("((0))");
            builder.Property(e => e.Name).HasMaxLength(150);
            builder.Property(e => e.PerformanceFormType).HasMaxLength(50);
            builder.Property(e => e.RescueCertificateRequired).HasDefaultValueSql("((0))");
            builder.Property(e => e.SubPosition).HasDefaultValueSql("((0))");
            builder.Property(e => e.UpperPosition).HasMaxLength(20);
            // The job description file name is optional and can hold up to 500 characters.
            builder.Property(e => e.JobDescriptionFileName).HasMaxLength(500).IsRequired(false);
            builder.Property(e => e.WDName).HasMaxLength(200);

            // No OnDelete is given, so deleting a job category follows EF's default for this
            // relationship: cascade if JobCategoryCode is required, ClientSetNull if it is
            // nullable.
            builder.HasOne(d => d.JobCategoryNavigation)
               .WithMany(p => p.Positions)
               .HasForeignKey(d => d.JobCategoryCode)
               .HasConstraintName("FK_Positions_Rec_JobCategory");
        }
    }
}
