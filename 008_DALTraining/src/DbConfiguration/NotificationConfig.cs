/*
 * Sets the key and a required NotificationTypeCode for Notification; with no ToTable call, the
 * table name and schema come from EF Core conventions.
 */
using DAL.Training.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;


namespace DAL.Training.DbConfiguration
{
    public class NotificationConfig : IEntityTypeConfiguration<Notification>
    {
        public void Configure(EntityTypeBuilder<Notification> builder)
        {
            builder.HasKey(e => e.NotificationCode);

            builder.Property(e => e.NotificationTypeCode).IsRequired();
        }
    }
}
