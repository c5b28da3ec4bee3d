/*
 * Maps notifications with NotificationCode as the key; with no ToTable call, the table name comes
 * from EF Core conventions.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;

namespace DAL.Recruitment.DbConfiguration
{
    public class NotificationConfig : IEntityTypeConfiguration<Notification>
    {
        public void Configure(EntityTypeBuilder<Notification> builder)
        {

            builder.HasKey(e => e.NotificationCode);


            // The column type comes from the shared PropertiesDataTypeSQL constant, so every date
            // column in these configurations gets the same SQL type.
            builder.Property(e => e.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

            builder.Property(e => e.NotificationTypeCode)
                 .IsRequired();
           
        }
    }
}
