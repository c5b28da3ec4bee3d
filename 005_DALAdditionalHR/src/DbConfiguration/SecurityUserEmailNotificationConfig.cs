/*
 * Maps email notification records to the SecurityUserEmailNotification table in the model's
 * default schema, keyed by SecurityUserEmailNotificationCode; nothing else is configured here.
 */
using DAL.AdditionalHR.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.AdditionalHR.DbConfiguration
{
    public class SecurityUserEmailNotificationConfig : IEntityTypeConfiguration<SecurityUserEmailNotification>
    {
        public void Configure(EntityTypeBuilder<SecurityUserEmailNotification> entity)
        {
            entity.HasKey(e => e.SecurityUserEmailNotificationCode);

            entity.ToTable("SecurityUserEmailNotification");
        }
    }
}
