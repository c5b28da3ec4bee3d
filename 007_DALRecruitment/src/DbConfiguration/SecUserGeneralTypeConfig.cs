/*
 * Maps links between security users and general types onto SecUserGeneralType, with both codes
 * required on every row.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration;

public class SecUserGeneralTypeConfig : IEntityTypeConfiguration<SecUserGeneralType>
{
    public void Configure(EntityTypeBuilder<SecUserGeneralType> builder)
    {
        builder.ToTable("SecUserGeneralType");

        builder.HasKey(e => e.SecUserGeneralTypeCode);

        builder.Property(c => c.GeneralTypeCode)
                .IsRequired();

        builder.Property(c => c.SecurityUserCode)
               .IsRequired();

        // WithMany() leaves SecurityUser without an inverse collection. With Restrict, EF never
        // changes these rows, and deleting a user who still has any of them fails.
        builder.HasOne(d => d.SecurityUser)
        .WithMany()
        .HasForeignKey(d => d.SecurityUserCode)
        .OnDelete(DeleteBehavior.Restrict);
    }
}
