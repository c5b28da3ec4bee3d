/*
 * Maps SecurityUser for Entity Framework Core with a single-column key. Name and Arabic_Name are
 * NOT NULL, with lengths taken from shared PropertiesLengthFields constants.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;

namespace SharedKernel.DAL.DbConfiguration
{
    public class SecurityUserConfig : IEntityTypeConfiguration<SecurityUser>
    {
        public void Configure(EntityTypeBuilder<SecurityUser> builder)
        {
            builder.HasKey(e => new { e.SecurityUserCode });
            // Changing these constants also changes the SystemMenu columns that use them.
            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

        }
    }
}
