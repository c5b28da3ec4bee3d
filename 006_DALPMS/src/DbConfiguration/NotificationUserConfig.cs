/*
 * Maps NotificationUser, which records one user receiving one notification, to the
 * NotificationUser table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using DAL.PMS.Entities;
using SharedKernel.Global;

namespace DAL.PMS.DbConfiguration;
/// <summary>
/// UserCode is required, while the link to Notification goes through NotificationCode.
/// </summary>
public class NotificationUserConfig : IEntityTypeConfiguration<NotificationUser>
{
    /// <summary>
    /// No schema is given, so the table goes in the model's default schema. Deleting a notification
    /// makes EF null NotificationCode on tracked rows without a database cascade.
    /// </summary>
    public void Configure(EntityTypeBuilder<NotificationUser> builder)
    {
        // table
        builder.ToTable(name: "NotificationUser");

        // primary key
        builder.HasKey(e => e.NotificationUserCode);



        // UserCode is required
        builder.Property(e => e.UserCode)
            .IsRequired();



        // Notification (one)to NotificationUser (many) relation
        builder.HasOne(d => d.Notification)
            .WithMany(p => p.NotificationUsers)
            .HasForeignKey(d => d.NotificationCode)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_NotificationUser_Notification");
    }
}
