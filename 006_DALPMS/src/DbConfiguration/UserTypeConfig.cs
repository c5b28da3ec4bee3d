/*
 * Maps user types to the UserType table in the schema named by DatabaseSettingsFields.DboSchema,
 * with both names capped at the shared _150_ length and two optional fields.
 */
using DAL.PMS.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration
{
    public class UserTypeConfig : IEntityTypeConfiguration<UserType>
    {
        public void Configure(EntityTypeBuilder<UserType> builder)
        {
            builder.ToTable("UserType", DatabaseSettingsFields.DboSchema);

            builder.HasKey(c => c.UserTypeCode);
            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields._150_);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields._150_);
            // HaveEmployee and OrganizationCategoryCode are left optional, so these columns may
            // hold null.
            builder.Property(c => c.HaveEmployee).IsRequired(false);
            builder.Property(c => c.OrganizationCategoryCode).IsRequired(false);
            // The SQL default expression ((1)) stores 1 in IsVisible for rows inserted without a
            // value for it.
            builder.Property(e => e.IsVisible).HasDefaultValueSql("((1))");
        }
    }
}
