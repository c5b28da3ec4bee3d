/*
 * Keys each notification-user row by its own code and requires a user code. It attaches the row to
 * a notification's NotificationUsers collection under a named constraint.
 */
namespace DAL.AdditionalHR.DbConfiguration;

public class NotificationUserConfig : IEntityTypeConfiguration<NotificationUser>
{
    public void Configure(EntityTypeBuilder<NotificationUser> builder)
    {
        builder.HasKey(e => e.NotificationUserCode);

        builder.Property(e => e.UserCode).IsRequired();

        builder.HasOne(d => d.Notification).WithMany(p => p.NotificationUsers).HasForeignKey(d => d.NotificationCode).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_NotificationUser_Notification");

    }
}
