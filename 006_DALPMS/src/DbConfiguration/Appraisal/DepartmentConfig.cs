/*
 * Maps the shared Department entity onto the Departments table in the dbo schema, keyed by
 * DepartmentCode. Because the table name is a literal, it stays the same if the class is renamed.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class DepartmentConfig : IEntityTypeConfiguration<Department>
{
    public void Configure(EntityTypeBuilder<Department> builder)
    {
        builder.ToTable("Departments", DatabaseSettingsFields.DboSchema);
        builder.HasKey(b => b.DepartmentCode);
    }
}
