/*
 * Maps Orientation for EF Core. It gives the primary key a fixed constraint name, limits the names
 * to 150 characters and the note to 250, stores DisplayFromHiringDate as datetime, and flattens
 * the Audit value into four columns of the same table.
 */
using DAL.AdditionalHR.Entities.Orientations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using System.Diagnostics.CodeAnalysis;

namespace DAL.AdditionalHR.DbConfiguration.Orientations
{
    public class OrientationConfig : IEntityTypeConfiguration<Orientation>
    {
        public void Configure(EntityTypeBuilder<Orientation> entity)
        {
            
            entity.HasKey(e => e.OrientationCode)
                .HasName("PK_Orientation");

            entity.Property(e => e.Arabic_Name).HasMaxLength(150);

            entity.Property(e => e.DisplayFromHiringDate).HasColumnType("datetime");

            entity.Property(e => e.Name).HasMaxLength(150);

            entity.Property(e => e.Note).HasMaxLength(250);


            // Audit is an owned type, so its fields are stored as columns of the Orientation
            // table. Each later OwnsOne call returns the same owned builder and adds settings to
            // it.
            entity.OwnsOne(b => b.Audit);
            entity.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired().HasDefaultValueSql("((1))").HasColumnName("CreatedBy");
            entity.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).IsRequired(false).HasColumnName("ModifiedBy");
            // A property with a SQL default is left out of an insert while it still holds its CLR
            // default. The server then fills CreationDate with getdate() and CreatedBy with 1.
            entity.OwnsOne(b => b.Audit).Property(b => b.CreationDate).IsRequired().HasDefaultValueSql("getdate()").HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("CreationDate");
            entity.OwnsOne(p => p.Audit).Property(b => b.ModificationDate).IsRequired(false).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName("ModificationDate");

        }
    }
}
