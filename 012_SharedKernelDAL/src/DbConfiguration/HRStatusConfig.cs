/*
 * Maps HRStatus to the HRStatus table with HRStatusCode as the key and caps both name columns at
 * 150 characters, while other properties follow EF Core conventions.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;

namespace SharedKernel.DAL.DbConfiguration
{
    public class HRStatusConfig : IEntityTypeConfiguration<HRStatus>
    {
        public void Configure(EntityTypeBuilder<HRStatus> builder)
        {
            builder.HasKey(e => e.HRStatusCode);

            builder.ToTable("HRStatus");

            builder.Property(e => e.Arabic_Name).HasMaxLength(150);

            builder.Property(e => e.Name).HasMaxLength(150);
        }
    }
}
