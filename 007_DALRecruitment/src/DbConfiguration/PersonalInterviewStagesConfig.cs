/*
 * Maps interview stage records onto Rec_PersonalInterviewStages with required bilingual names, a
 * subject and body text, plus an owned audit block whose creator and creation time get database
 * defaults.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.DbConfiguration
{
    public class PersonalInterviewStagesConfig : IEntityTypeConfiguration<PersonalInterviewStages>
    {
        public void Configure(EntityTypeBuilder<PersonalInterviewStages> builder)
        {
            builder.HasKey(e => e.PersonalInterviewStageCode);
            builder.ToTable("Rec_PersonalInterviewStages");


            builder.Property(e => e.Arabic_Name)
                .IsRequired()
                .HasMaxLength(100);

            // Body has no length limit, so it maps to the provider's unbounded string type.
            builder.Property(e => e.Body).IsRequired();

            builder.Property(e => e.Name)
                .IsRequired()
                .HasMaxLength(100);

            builder.Property(e => e.Subject)
                .IsRequired()
                .HasMaxLength(150);


            // Audit is an owned type, so by default its columns live in this same table and not in
            // a table of their own.
            builder.OwnsOne(b => b.Audit, b =>
            {
                // If CreatedBy is left at its CLR default, EF omits it from the INSERT and the
                // database stores 1.
                b.Property(b => b.CreatedBy).IsRequired().HasDefaultValueSql("((1))");

                b.Property(b => b.CreationDate).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .HasDefaultValueSql("getdate()");

                // ModificationDate stays nullable, so a row that has never been modified keeps it
                // empty.
                b.Property(b => b.ModificationDate).IsRequired(false).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            });
        }
    }
}
