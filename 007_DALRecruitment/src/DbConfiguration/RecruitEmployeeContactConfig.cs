/*
 * Maps contact entries to the dbo.Rec_RecruitEmployeeContact table, keyed by
 * RecruitEmployeeContactCode, with a required value of up to 250 characters and links to an owning
 * recruit employee and a contact type.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration;

internal class RecruitEmployeeContactConfig : IEntityTypeConfiguration<RecruitEmployeeContact>
{
    public void Configure(EntityTypeBuilder<RecruitEmployeeContact> builder)
    {
        builder.HasKey(e => e.RecruitEmployeeContactCode);

        builder.ToTable("Rec_RecruitEmployeeContact", "dbo");

        builder.Property(e => e.ContactValue)
            .IsRequired()
            .HasMaxLength(250);

        // Deleting a recruit employee does not cascade: EF nulls this key only on contact rows it
        // is tracking, and the database does not change the other rows itself.
        builder.HasOne(d => d.RecruitEmployeeNavigation).WithMany(p => p.RecruitEmployeeContacts)
            .HasForeignKey(d => d.RecruitEmployeeCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_Rec_RecruitEmployeeContact_Rec_RecruitEmployee");

        builder.HasOne(d => d.ContactTypeNavigation).WithMany(p => p.RecruitEmployeeContacts)
            .HasForeignKey(d => d.ContactTypeCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_Rec_RecruitEmployeeContact_Rec_ContactType");
    }
}
