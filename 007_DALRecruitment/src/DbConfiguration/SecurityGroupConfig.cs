/*
 * Makes SecurityGroupCode the key of SecurityGroup for EF Core, which would not pick that property
 * as the key from its name.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.DbConfiguration;

public class SecurityGroupConfig : IEntityTypeConfiguration<SecurityGroup>
{
    public void Configure(EntityTypeBuilder<SecurityGroup> builder)
    {
        builder.HasKey(e => e.SecurityGroupCode);
    }
}
