/*
 * Maps Language to dbo.Languages and requires both names, with lengths taken from shared
 * constants. The owned Audit value is stored in columns of the same table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace SharedKernel.DAL.DbConfiguration
{
    public class LanguageConfig : IEntityTypeConfiguration<Language>
    {
        public void Configure(EntityTypeBuilder<Language> builder)
        {
            builder.ToTable("Languages", "dbo");

            //Define the Primary Key
            builder.HasKey(e => e.LanguageCode);
            
            builder.Property(c => c.Name)
                .IsRequired()
                .HasMaxLength(PropertiesLengthFields.NameMaxLength);            

            builder.Property(c => c.Arabic_Name)
                .IsRequired()
                .HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);

            // How do I create a "complex type" in EF Core 2?
            // https://stackoverflow.com/questions/39575620/how-do-i-create-a-complex-type-in-ef-core
            builder.OwnsOne(b => b.Audit);
            // Each OwnsOne call on the same navigation returns a builder for that one owned type,
            // so these lines refine the Audit mapping above rather than adding new owned types.
            // CreatedBy and CreationDate are required, while ModificationDate is nullable.
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired();
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).IsRequired(false).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime);
        }
    }
}
