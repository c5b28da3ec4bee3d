/*
 * Maps Budget to the Budget table with a composite key of SectionCode and PositionCode, so each
 * section and position pair can appear only once.
 */
using DAL.PMS.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.PMS.DbConfiguration
{
    public class BudgetConfig : IEntityTypeConfiguration<Budget>
    {
        public void Configure(EntityTypeBuilder<Budget> builder)
        {
            builder.HasKey(e => new { e.SectionCode, e.PositionCode });
            builder.ToTable("Budget");
        }
    }
}
