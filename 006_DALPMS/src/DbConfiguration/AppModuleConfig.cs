/*
 * Configures how EF Core maps AppModule. AppModuleCode is the key and the table is AppModule.
 * Arabic_Name and Name are required, and all three text columns take their maximum lengths from
 * PropertiesLengthFields.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration
{
    public class AppModuleConfig : IEntityTypeConfiguration<AppModule>
    {
        public void Configure(EntityTypeBuilder<AppModule> builder)
        {
            builder.HasKey(e => e.AppModuleCode);
            builder.ToTable("AppModule");
            builder.Property(e => e.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
            // LicenseNumber has no IsRequired call, so its column may be null.
            builder.Property(e => e.LicenseNumber).HasMaxLength(PropertiesLengthFields._1000_);
            builder.Property(e => e.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
        }
    }
}
