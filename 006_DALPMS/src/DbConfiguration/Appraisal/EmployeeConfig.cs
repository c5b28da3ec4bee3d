/*
 * Maps the shared Employee entity onto the Employees table in the dbo schema, keyed by
 * EmployeeCode. Because the table name is a literal, it stays the same if the class is renamed.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class EmployeeConfig : IEntityTypeConfiguration<Employee>
{
    public void Configure(EntityTypeBuilder<Employee> builder)
    {
        builder.ToTable("Employees", DatabaseSettingsFields.DboSchema);
        builder.HasKey(b => b.EmployeeCode);
    }
}
