/*
 * Maps the shared-kernel SecurityUser entity onto table SecurityUser, with required English and
 * Arabic names whose length limits come from shared constants.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.Recruitment;

namespace DAL.Recruitment.DbConfiguration;

public class SecurityUserConfig : IEntityTypeConfiguration<SecurityUser>
{
    public void Configure(EntityTypeBuilder<SecurityUser> builder)
    {
        builder.HasKey(e => e.SecurityUserCode);

        builder.ToTable("SecurityUser");

        builder.Property(c => c.Name)
                .IsRequired()
                .HasMaxLength(PropertiesLengthFields.NameMaxLength);

        // Both limits are read from PropertiesLengthFields, so changing a constant there changes
        // the size of the mapped column.
        builder.Property(c => c.Arabic_Name)
               .IsRequired()
               .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
    }
}
