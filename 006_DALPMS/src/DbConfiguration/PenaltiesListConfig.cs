/*
 * Maps PenaltiesList to the PenaltiesList table, keyed by PenaltyCode, with no relations or column
 * rules.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using DAL.PMS.Entities;

namespace DAL.PMS.DbConfiguration;
public class PenaltiesListConfig : IEntityTypeConfiguration<PenaltiesList>
{
    public void Configure(EntityTypeBuilder<PenaltiesList> builder)
    {
        // Primary Key
        builder.HasKey(e => e.PenaltyCode);

        // Table
        builder.ToTable(name: "PenaltiesList");
    }
}
