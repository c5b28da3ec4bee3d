/*
 * Maps the shared Division entity onto the Divisions table in the dbo schema, keyed by
 * DivisionCode. Because the table name is a literal, it stays the same if the class is renamed.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class DivisionConfig : IEntityTypeConfiguration<Division>
{
    public void Configure(EntityTypeBuilder<Division> builder)
    {
        builder.ToTable("Divisions", DatabaseSettingsFields.DboSchema);
        builder.HasKey(b => b.DivisionCode);
    }
}
