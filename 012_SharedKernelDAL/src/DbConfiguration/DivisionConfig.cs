/*
 * Keys Division by a 20-character DivisionCode and limits its names to 60 characters, narrower
 * than the 150 used for Department names.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;

namespace SharedKernel.DAL.DbConfiguration
{
    public class DivisionConfig : IEntityTypeConfiguration<Division>
    {
        public void Configure(EntityTypeBuilder<Division> builder)
        {
            builder.HasKey(e => e.DivisionCode);

            builder.Property(e => e.DivisionCode).HasMaxLength(20);

            builder.Property(e => e.Arabic_Name).HasMaxLength(60);

            builder.Property(e => e.Closed).HasDefaultValueSql("((0))");

            // No facets are set, so HRManagerCode keeps the type and nullability EF Core infers
            // from the property.
            builder.Property(e => e.HRManagerCode);

            builder.Property(e => e.Name).HasMaxLength(60);
        }
    }
}
