/*
 * Maps system menu entries to the SystemMenu table, keyed by their code, with required English and
 * Arabic names capped by the shared length constants.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration
{
    public class SystemMenuConfig : IEntityTypeConfiguration<SystemMenu>
    {
        public void Configure(EntityTypeBuilder<SystemMenu> builder)
        {
            builder.HasKey(e => e.SystemMenuCode);

            // No schema is given, so the table falls in the context's default schema.
            builder.ToTable("SystemMenu");

            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
        }
    }
}
