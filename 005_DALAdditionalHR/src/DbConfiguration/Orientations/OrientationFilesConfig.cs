/*
 * Maps OrientationFile for EF Core. It sets a key, requires a FileName of at most 500 characters,
 * and links each file to its Orientation, which lists its files in OrientationFiles.
 */
using DAL.AdditionalHR.Entities.Orientations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.Diagnostics.CodeAnalysis;

namespace DAL.AdditionalHR.DbConfiguration.Orientations
{
    public class OrientationFilesConfig : IEntityTypeConfiguration<OrientationFile>
    {
        public void Configure(EntityTypeBuilder<OrientationFile> entity)
        {
            entity.HasKey(e => e.OrientationFileCode);

            entity.Property(e => e.FileName)
                .IsRequired()
                .HasMaxLength(500);


            // Deleting a tracked Orientation sets OrientationCode to null on its tracked files and
            // does not delete them.
            entity.HasOne(d => d.OrientationCodeNavigation)
             .WithMany(p => p.OrientationFiles)
             .HasForeignKey(d => d.OrientationCode)
             .OnDelete(DeleteBehavior.ClientSetNull)
             .HasConstraintName("FK_OrientationFiles_Orientations");
        }
    }
}
