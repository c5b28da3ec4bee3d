/*
 * Maps rows pairing a recruit job with a nationality to dbo.Rec_RecruitJobNationalities, each with
 * its own key. Both the nationality and the job expose the rows through RecruitJobNationalities.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    class RecruitJobNationalitiesConfig : IEntityTypeConfiguration<RecruitJobNationalities>
    {
        public void Configure(EntityTypeBuilder<RecruitJobNationalities> builder)
        {
            builder.ToTable("Rec_RecruitJobNationalities", "dbo");

            builder.HasKey(e => e.RecruitJobNationalityCode);

            // Both links use ClientSetNull with named constraints. A nationality or job delete is
            // not cascaded by the database, so rows still pointing at that parent make the delete
            // fail.
            builder.HasOne(d => d.NationalityNavigation)
                .WithMany(p => p.RecruitJobNationalities)
                .HasForeignKey(d => d.NationalityCode)

                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitJobNationalities_Nationality");

            builder.HasOne(d => d.RecruitJobNavigation)
                .WithMany(p => p.RecruitJobNationalities)
                .HasForeignKey(d => d.RecruitJobCode)

                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitJobNationalities_Rec_RecruitJob");
        }
    }
}
