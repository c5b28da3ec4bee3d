/*
 * Maps SystemMenu to a SystemMenu table in the model's default schema, keyed by SystemMenuCode;
 * both names are required and capped by the shared length constants, and no audit columns are
 * configured here.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.Recruitment;

namespace DAL.Recruitment.DbConfiguration
{
	public class SystemMenuConfig : IEntityTypeConfiguration<SystemMenu>
	{
		public void Configure(EntityTypeBuilder<SystemMenu> builder)
		{
			builder.HasKey(e => e.SystemMenuCode);
			builder.ToTable("SystemMenu");

			builder.Property(c => c.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
			builder.Property(c => c.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
		}
	}
}
