/*
 * Maps NotificationUser rows, each tying a required UserCode to one Notification through the named
 * foreign key FK_NotificationUser_Notification.
 */
using DAL.Training.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Training.DbConfiguration
{
    public class NotificationUserConfig : IEntityTypeConfiguration<NotificationUser>
    {
        public void Configure(EntityTypeBuilder<NotificationUser> builder)
        {
            builder.HasKey(e => e.NotificationUserCode);
            builder.Property(e => e.UserCode).IsRequired();
            // With ClientSetNull, EF Core sets NotificationCode to null on tracked rows when their
            // notification is deleted, while the database itself takes no action.
            builder.HasOne(d => d.Notification)
                    .WithMany(p => p.NotificationUsers)
                    .HasForeignKey(d => d.NotificationCode)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_NotificationUser_Notification");
        }
    }
}
