/*
 * Maps WorkSite to dbo.Rec_WorkSite with WorkSiteCode as key and length limits on the names,
 * address and postal code. It also sets up three foreign keys to city, country and location, and
 * an owned Audit configured as in VisaStatusConfig.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.DbConfiguration
{
    public class WorkSiteConfig : IEntityTypeConfiguration<WorkSite>
    {
        public void Configure(EntityTypeBuilder<WorkSite> builder)
        {
            builder.ToTable("Rec_WorkSite", "dbo");
            builder.HasKey(c => c.WorkSiteCode);
            builder.Property(c => c.Name).IsRequired().HasMaxLength(150);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(150);

            builder.Property(c => c.WorkSiteAddress).IsRequired().HasMaxLength(250);
            // PostalCode gets only a length limit, so whether it is nullable follows its CLR type.
            builder.Property(c => c.PostalCode).HasMaxLength(20);

            // ClientSetNull makes EF apply the null only to CityCode on tracked work sites when
            // their city is deleted. The database constraint itself does not cascade, so the
            // server refuses to delete a city still referenced by untracked rows.
            builder.HasOne(d => d.CityNavigation)
                .WithMany(p => p.WorkSites)
                .HasForeignKey(d => d.CityCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_WorkSite_City");

            // Country and location follow the same delete rule; each principal exposes its sites
            // through a WorkSites collection.
            builder.HasOne(d => d.CountryNavigation)
                .WithMany(p => p.WorkSites)
                .HasForeignKey(d => d.CountryCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_WorkSite_Country");

            builder.HasOne(d => d.LocationNavigation)
                .WithMany(p => p.WorkSites)
                .HasForeignKey(d => d.LocationCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_Rec_WorkSite_Location");

            //Audit
            builder.OwnsOne(b => b.Audit);
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.CreatedBy)
                .IsRequired()
                .HasDefaultValueSql("((1))");


            builder.OwnsOne(b => b.Audit)
                .Property(b => b.CreationDate)
                .IsRequired()
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .HasDefaultValueSql("getdate()");

            builder.OwnsOne(b => b.Audit)
                .Property(b => b.ModificationDate)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .IsRequired(false);
        }
    }
}
