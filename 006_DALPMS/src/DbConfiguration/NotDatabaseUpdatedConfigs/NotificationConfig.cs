/*
 * Maps Notification to the Notification table keyed on NotificationCode; no lengths or
 * relationships are set here.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;



using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.Entities;


namespace DAL.PMS.DbConfiguration.NotDatabaseUpdatedConfigs
{
    public class NotificationConfig : IEntityTypeConfiguration<Notification>
    {
        public void Configure(EntityTypeBuilder<Notification> builder)
        {
            builder.ToTable("Notification");

            builder.HasKey(e => e.NotificationCode);


            // IsRequired makes the column non-nullable, so a notification cannot be stored without
            // a type code.
            builder.Property(e => e.NotificationTypeCode).IsRequired();
        }
    }
}
