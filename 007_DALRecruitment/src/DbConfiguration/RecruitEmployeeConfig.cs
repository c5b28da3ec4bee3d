/*
 * Maps RecruitEmployee to dbo.Rec_RecruitEmployee, keyed by RecruitEmployeeCode. Beyond a few
 * column rules, most of the configuration links each employee to seven lookup entities: city,
 * country, foreigner user, marital status, military, nationality and visa status. Every link uses
 * ClientSetNull and a named constraint. Each lookup exposes a RecruitEmployees collection, so
 * these relationships are what fill those collections.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    /// <summary>
    /// Database table configuration for the RecruitEmployee entity.
    /// </summary>
    public class RecruitEmployeeConfig : IEntityTypeConfiguration<RecruitEmployee>
    {
        public void Configure(EntityTypeBuilder<RecruitEmployee> builder)
        {
            builder.ToTable("Rec_RecruitEmployee", "dbo");

            builder.HasKey(c => c.RecruitEmployeeCode);


            // BirthDate is stored as SQL datetime rather than EF's default datetime2, which
            // narrows the date range the column can hold.
            builder.Property(e => e.BirthDate)
                .HasColumnType("datetime");

            // CVFilePath is optional and capped at 250 characters.
            builder.Property(e => e.CVFilePath)
                .HasMaxLength(250);


            // IdentityNumber is mandatory and capped at 20 characters, so an empty reference or a
            // 21-character value fails on save.
            builder.Property(e => e.IdentityNumber)
                .IsRequired()
                .HasMaxLength(20);


            // Deleting a city does not cascade. EF nulls CityCode only on employees it is
            // tracking, and the database blocks the delete while untracked employees still
            // reference the city.
            builder.HasOne(d => d.CityNavigation)
                .WithMany(p => p.RecruitEmployees)
                .HasForeignKey(d => d.CityCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitEmployee_City");


            // Country follows the same rule: the database will not remove a country that employees
            // still point to.
            builder.HasOne(d => d.CountryNavigation)
                .WithMany(p => p.RecruitEmployees)
                .HasForeignKey(d => d.CountryCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitEmployee_Country");

            // Applies the same non-cascading link to ForeignerUser through ForeignerUserCode.
            builder.HasOne(d => d.ForeignerUserNavigation)
                .WithMany(p => p.RecruitEmployees)
                .HasForeignKey(d => d.ForeignerUserCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitEmployee_ForeignerUser");

            // MaritalCode is the foreign key behind the MaritalStatuNavigation property.
            builder.HasOne(d => d.MaritalStatuNavigation)
                .WithMany(p => p.RecruitEmployees)
                .HasForeignKey(d => d.MaritalCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitEmployee_MaritalStatus");

            // Military links through MilitaryCode under the same delete rule.
            builder.HasOne(d => d.MilitaryNavigation)
                .WithMany(p => p.RecruitEmployees)
                .HasForeignKey(d => d.MilitaryCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitEmployee_Military");

            // Nationality links through NationalityCode, and its constraint name follows the same
            // pattern as the others.
            builder.HasOne(d => d.NationalityNavigation)
                .WithMany(p => p.RecruitEmployees)
                .HasForeignKey(d => d.NationalityCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitEmployee_Nationality");

            // VisaStatus is the only link here whose constraint name carries the Rec_ prefix on
            // the principal table.
            builder.HasOne(d => d.VisaStatusNavigation)
                .WithMany(p => p.RecruitEmployees)
                .HasForeignKey(d => d.VisaStatusCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_RecruitEmployee_Rec_VisaStatus");
        }
    }
}
