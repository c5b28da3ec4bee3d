/*
 * Maps JobOfferParameter to dbo.Rec_JobOfferParameter with required names, order number and type.
 * It places each parameter in one JobOfferParameterGroup, whose JobOfferParameters collection
 * lists it. With no access modifier, the class is internal to this assembly.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    class JobOfferParameterConfig : IEntityTypeConfiguration<JobOfferParameter>
    {
        public void Configure(EntityTypeBuilder<JobOfferParameter> builder)
        {
            builder.ToTable("Rec_JobOfferParameter", "dbo");
            builder.HasKey(c => c.JobOfferParameterCode);

            builder.Property(c => c.Name).IsRequired().HasMaxLength(150);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(150);
            // IsRequired only changes OrderNo and ParameterType if their CLR types are nullable;
            // value types already map to NOT NULL.
            builder.Property(c => c.OrderNo).IsRequired();
            builder.Property(c => c.ParameterType).IsRequired();
            // Removing a group nulls the group code on tracked parameters only, because the
            // database constraint does not cascade.
            builder.HasOne(d => d.JobOfferParameterGroupNavigation)
                     .WithMany(p => p.JobOfferParameters)
                     .HasForeignKey(d => d.JobOfferParameterGroupCode)
                     .OnDelete(DeleteBehavior.ClientSetNull)
                     .HasConstraintName("FK_Rec_JobOfferParameter_JobOfferParameterGroup");

        }
    }
}
