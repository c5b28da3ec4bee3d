/*
 * Maps security users to the SecurityUser table, keyed by their code, with required English and
 * Arabic names capped by the shared length constants.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration
{
    public class SecurityUserConfig : IEntityTypeConfiguration<SecurityUser>
    {
        public void Configure(EntityTypeBuilder<SecurityUser> builder)
        {
            builder.HasKey(e => e.SecurityUserCode);

            // No schema is given, so the table falls in the context's default schema.
            builder.ToTable("SecurityUser");

            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
        }
    }
}
