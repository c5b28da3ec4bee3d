/*
 * Maps the subtitle files of an orientation file. The entity is keyed by FileTranslationCode with
 * an explicitly named primary key constraint, stored in OrientationsFilesSubtitle, and linked to
 * the OrientationFile whose OrientationsFilesSubtitles collection lists it.
 */
using DAL.AdditionalHR.Entities.Orientations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.Diagnostics.CodeAnalysis;

namespace DAL.AdditionalHR.DbConfiguration.Orientations
{
    public class OrientationsFilesSubtitleConfig : IEntityTypeConfiguration<OrientationsFilesSubtitle>
    {
        public void Configure(EntityTypeBuilder<OrientationsFilesSubtitle> entity)
        {
            entity.HasKey(e => e.FileTranslationCode)
                .HasName("PK__Orientat__1502A8388A43849C");

            entity.ToTable("OrientationsFilesSubtitle");

            // No length is set, so on SQL Server FileName becomes nvarchar(max) NOT NULL.
            entity.Property(e => e.FileName).IsRequired();

            entity.HasOne(d => d.OrientationFileCodeNavigation)
                .WithMany(p => p.OrientationsFilesSubtitles)
                .HasForeignKey(d => d.OrientationFileCode)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK__Orientati__Orien__319A94C7");
        }
    }
}
