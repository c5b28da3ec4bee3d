/*
 * Maps the document type catalogue to dbo.DocumentsTypes, with required English and Arabic names,
 * two flags for new hire requests and an owned Audit record stored in the same row. Several
 * columns take their value from database defaults when an insert leaves them out.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Recruitment;

namespace DAL.Recruitment.DbConfiguration
{
    public class DocumentsTypesConfig : IEntityTypeConfiguration<DocumentsTypes>
    {
        public void Configure(EntityTypeBuilder<DocumentsTypes> builder)
        {
            builder.ToTable("DocumentsTypes", "dbo");
            builder.HasKey(e => e.DocumentTypeCode);

            builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
            // The SQL defaults are 1 for showing and 0 for mandatory, so a type added directly in
            // the database is shown but optional.
            builder.Property(c => c.ShowInNewHireRequest).HasDefaultValueSql("((1))").IsRequired();
            builder.Property(c => c.MandatoryInNewHireRequest).HasDefaultValueSql("((0))").IsRequired();


            builder.OwnsOne(b => b.Audit);
            // Explicit column names drop the Audit_ prefix that EF Core would otherwise add, so
            // the owned fields map to plain CreatedBy, ModifiedBy and similar columns.
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).HasColumnName("CreatedBy")
                                                  .HasDefaultValueSql("((1))").
                                                  IsRequired();

            builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy)
                                                 .HasColumnName("ModifiedBy")
                                                 .IsRequired(false);

            // getdate() stamps the server's current time when no creation date is sent.
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate)
                                                  .HasDefaultValueSql("getdate()")
                                                  .HasColumnName("CreationDate")
                                                  .HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDateTime)
                                                  .IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate)
                                                  .HasColumnName("ModificationDate")
                                                  .HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDateTime)
                                                  .IsRequired(false);
        }
    }
}
