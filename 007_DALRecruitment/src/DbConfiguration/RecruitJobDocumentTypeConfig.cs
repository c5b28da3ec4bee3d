/*
 * Maps rows linking recruit jobs to document types in dbo.Rec_RecruitJobDocumentType, keyed on
 * their own code. Both the job and the document type list the links through
 * RecruitJobDocumentTypes.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.Recruitment.DbConfiguration
{
    public class RecruitJobDocumentTypeConfig :
      IEntityTypeConfiguration<RecruitJobDocumentType>
    {
        public void Configure(EntityTypeBuilder<RecruitJobDocumentType> entity)
        {
            entity.ToTable("Rec_RecruitJobDocumentType", "dbo");

            entity.HasKey(e => e.RecruitJobDocumentTypeCode);

            // These links use NoAction with no HasConstraintName. The database won't cascade
            // deletes to these rows, and the foreign key names follow EF's default convention.
            entity.HasOne(d => d.RecruitJob)
                .WithMany(p => p.RecruitJobDocumentTypes)
                .HasForeignKey(d => d.RecruitJobCode)
                .OnDelete(DeleteBehavior.NoAction);

            entity.HasOne(d => d.DocumentsTypes)
                .WithMany(p => p.RecruitJobDocumentTypes)
                .HasForeignKey(d => d.DocumentTypeCode)
                .OnDelete(DeleteBehavior.NoAction);
        }
    }
}
