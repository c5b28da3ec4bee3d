/*
 * Maps notification-user rows, keyed by NotificationUserCode, each with a required UserCode and a
 * link to one Notification; the table name follows EF conventions.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    public class NotificationUserConfig : IEntityTypeConfiguration<NotificationUser>
    {
        public void Configure(EntityTypeBuilder<NotificationUser> builder)
        {
            builder.HasKey(e => e.NotificationUserCode);
            
            builder.Property(e => e.UserCode).IsRequired();

            // One notification has many of these rows, and deleting it nulls the key only on
            // tracked rows because the database constraint has no cascade.
            builder.HasOne(d => d.Notification)
                .WithMany(p => p.NotificationUsers)
                .HasForeignKey(d => d.NotificationCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_NotificationUser_Notification");
        }
    }
}
