/*
 * Maps Trainer to Training.Trainers with required English and Arabic names, an owned Audit and an
 * optional link to a security user account. The name columns take their maximum lengths from
 * PropertiesLengthFields, so their sizes change with those constants.
 */
using DAL.Training.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Internal;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using MyMandatoriesClasses = SharedKernel.Training;
using SharedKernel.Global;

using SharedKernel.Training;

namespace DAL.Training.DbConfiguration
{
    public class TrainerConfig : IEntityTypeConfiguration<Trainer>
    {
        public void Configure(EntityTypeBuilder<Trainer> builder)
        {

            builder.ToTable("Trainers", "Training");

            builder.HasKey(e => e.TrainerCode);
            builder.Property(c => c.Name).IsRequired()
                        .HasMaxLength(PropertiesLengthFields.NameMaxLength);

            builder.Property(c => c.Arabic_Name).IsRequired()
                        .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);


         
            // IsRequired(false) lets a trainer exist without a security user, so SecurityUserCode
            // may be null.
            builder.Property(c => c.SecurityUserCode).IsRequired(false);


            #region Owned Entities

            // Audit is stored in this table. CreatedBy and CreationDate must be set before saving,
            // and ModificationDate may stay null.
            builder.OwnsOne(b => b.Audit);


            builder.OwnsOne(b => b.Audit)
                .Property(b => b.CreatedBy)
                .IsRequired();
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.CreationDate)
                .IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);

            builder.OwnsOne(b => b.Audit)
                .Property(b => b.ModificationDate)
                .IsRequired(false).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);


            #endregion { Owned Entities }


            #region Relations

            // Restrict stops deleting a security user still linked to a trainer; WithMany() adds
            // no trainer collection to the user.
            builder.HasOne(d => d.SecurityUser)
                    .WithMany()
                    .HasForeignKey(d => d.SecurityUserCode)
                    .OnDelete(DeleteBehavior.Restrict);

            #endregion { Relations }
        }
    }
}
