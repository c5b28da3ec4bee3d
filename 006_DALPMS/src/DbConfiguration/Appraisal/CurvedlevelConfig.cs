/*
 * Maps curve levels, the link rows that attach an appraisal level to a curve. Each row refers to
 * one Curve and one Appraisallevel by required codes.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class CurvedlevelConfig : IEntityTypeConfiguration<Curvedlevel>
    {
        public void Configure(EntityTypeBuilder<Curvedlevel> builder)
        {
            builder.ToTable("Curvedlevel", DatabaseSettingsFields.AppraisalSchema);
            builder.HasKey(b => b.CurvedlevelCode);

            builder.Property(b => b.CurvedlevelCode)
                   .IsRequired();

            builder.Property(b => b.CurveCode)
                   .IsRequired();

            builder.Property(b => b.AppraisallevelCode)
                   .IsRequired();
            
                   // These are two one-to-many relationships: a curve lists its levels through
                   // Curvedlevels, and an appraisal level lists its rows through its own
                   // Curvedlevels collection. For example, a curve with three levels yields three
                   // rows that share one CurveCode, each carrying its own AppraisallevelCode.
                   builder.HasOne(r => r.Curve)
                .WithMany(r => r.Curvedlevels)
                .HasForeignKey(f => f.CurveCode);

            builder.HasOne(r => r.Appraisallevel)
                .WithMany(r => r.Curvedlevels)
                .HasForeignKey(f => f.AppraisallevelCode);

        }
    }
}
