/*
 * Makes ConfigKey the primary key of ConfigParameter and caps three string columns at 150
 * characters.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;

namespace SharedKernel.DAL.DbConfiguration
{
    public class ConfigParameterConfig : IEntityTypeConfiguration<ConfigParameter>
    {
        public void Configure(EntityTypeBuilder<ConfigParameter> builder)
        {
            //PK
            //--------------
            builder.HasKey(e => e.ConfigKey);

            // The 150 is a literal here, so changing PropertiesLengthFields.NameMaxLength does not
            // change this column.
            builder.Property(e => e.Name).HasMaxLength(150);

            builder.Property(e => e.Arabic_Name).HasMaxLength(150);

            builder.Property(e => e.ConfigValue).HasMaxLength(150);

        }
    }
}
