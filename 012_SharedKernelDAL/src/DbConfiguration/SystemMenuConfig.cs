/*
 * Maps SystemMenu for Entity Framework Core with SystemMenuCode as its only key. Name and
 * Arabic_Name are required, and their sizes come from the same constants SecurityUserConfig uses.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
namespace SharedKernel.DAL.DbConfiguration
{
    public class SystemMenuConfig : IEntityTypeConfiguration<SystemMenu>
    {
        public void Configure(EntityTypeBuilder<SystemMenu> builder)
        {
            builder.HasKey(e => new { e.SystemMenuCode });
            // IsRequired makes the column NOT NULL, so saving a null value fails.
            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

        }
    }
}
