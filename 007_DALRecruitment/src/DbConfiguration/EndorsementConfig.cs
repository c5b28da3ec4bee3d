/*
 * Maps RecEndorsement to dbo.Rec_Endorsement with required English and Arabic texts and two
 * timestamps stored as SQL datetime.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Recruitment;

namespace DAL.Recruitment.DbConfiguration
{
    public class EndorsementConfig : IEntityTypeConfiguration<RecEndorsement>
    {
        public void Configure(EntityTypeBuilder<RecEndorsement> builder)
        {

            builder.HasKey(e => e.EndorsementCode);
            builder.ToTable("Rec_Endorsement", "dbo");
            // No maximum length is set here, so these text columns use the provider's default
            // string type.
            builder.Property(e => e.Arabic_Endorsement)
                .IsRequired();

            builder.Property(e => e.Endorsement)
                .IsRequired();

            builder.Property(e => e.CreationDate).HasColumnType("datetime");

            builder.Property(e => e.ModificationDate).HasColumnType("datetime");
        }
    }
}
