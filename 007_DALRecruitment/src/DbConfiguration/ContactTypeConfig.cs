/*
 * Maps ContactType to dbo.Rec_ContactType, keyed by ContactTypeCode, with required English and
 * Arabic names of up to 100 characters. It maps no Audit columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DAL.Recruitment.Entities;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel;

namespace DAL.Recruitment.DbConfiguration;

public class ContactTypeConfig : IEntityTypeConfiguration<ContactType>
{

    public ContactTypeConfig()
    {

    }

    public void Configure(EntityTypeBuilder<ContactType> builder)
    {
        builder.HasKey(e => e.ContactTypeCode);

        builder.ToTable("Rec_ContactType", "dbo");

        builder.Property(c => c.Name)
            .IsRequired()
            .HasMaxLength(100);

        builder.Property(c => c.Arabic_Name)
            .IsRequired()
            .HasMaxLength(100);

    }
}
