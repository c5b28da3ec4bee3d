/*
 * Maps required-file definitions onto Rec_RecruitRequiredFiles in the model's default schema. It
 * stores names in both languages, an optional description, a required file name, and an owned
 * Audit value whose columns live in the same table.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;

namespace DAL.Recruitment.DbConfiguration;

public class RecruitRequiredFilesConfig : IEntityTypeConfiguration<RecruitRequiredFiles>
{
    public void Configure(EntityTypeBuilder<RecruitRequiredFiles> builder)
    {
        builder.HasKey(e => e.RecruitRequiredFileCode);

        builder.ToTable("Rec_RecruitRequiredFiles");

        builder.Property(e => e.Arabic_Name)
                    .IsRequired()
                    .HasMaxLength(100);

        builder.Property(e => e.Description).HasMaxLength(250);

        builder.Property(e => e.FileName)
                    .IsRequired()
                    .HasMaxLength(250);

        builder.Property(e => e.Name)
                    .IsRequired()
                    .HasMaxLength(100);


        // OwnsOne stores Audit's properties as columns of this table, by default prefixed with the
        // navigation name, as in Audit_CreatedBy.
        builder.OwnsOne(b => b.Audit, audit =>
        {
            // The database supplies 1 only when the insert omits this column, which EF does while
            // CreatedBy still holds its CLR default.
            audit.Property(b => b.CreatedBy)
                .HasDefaultValueSql("((1))")
                .IsRequired();

            audit.Property(b => b.CreationDate)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .HasDefaultValueSql("getdate()")
                .IsRequired();

            audit.Property(b => b.ModificationDate)
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .IsRequired(false);
        });
    }
}
