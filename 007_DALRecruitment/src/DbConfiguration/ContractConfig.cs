/*
 * Maps Contract to dbo.Contract. Both names are required and limited to 30 characters, and WDName
 * may hold up to 200.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.Global;

namespace DAL.Recruitment.DbConfiguration;

public class ContractConfig : IEntityTypeConfiguration<Contract>
{
    public void Configure(EntityTypeBuilder<Contract> builder)
    {
        builder.ToTable("Contract", "dbo");

        builder.HasKey(c => c.ContractCode);

        builder.Property(c => c.Name)
            .IsRequired()
            .HasMaxLength(30);

        builder.Property(c => c.Arabic_Name)
            .IsRequired()
            .HasMaxLength(30);

        // No IsRequired is set here, so whether WDName may be null follows its CLR type's
        // nullability.
        builder.Property(c => c.WDName)
            .HasMaxLength(200);
    }
}
