/*
 * Keys notifications by code, gives CreationDate the shared date-time column type and requires a
 * type code; the table name comes from EF's convention.
 */
using SharedKernel.Global;

namespace DAL.AdditionalHR.DbConfiguration;

public class NotificationConfig : IEntityTypeConfiguration<Notification>
{
    public void Configure(EntityTypeBuilder<Notification> builder)
    {
        builder.HasKey(e => e.NotificationCode);

        builder.Property(e => e.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

        builder.Property(e => e.NotificationTypeCode).IsRequired();
    }
}
