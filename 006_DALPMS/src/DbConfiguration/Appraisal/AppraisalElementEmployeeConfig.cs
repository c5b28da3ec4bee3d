/*
 * Maps AppraisalElementEmployee in the appraisal schema, linking an appraisal element to a
 * required EmployeeCode.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class AppraisalElementEmployeeConfig : IEntityTypeConfiguration<AppraisalElementEmployee>
{
    public void Configure(EntityTypeBuilder<AppraisalElementEmployee> builder)
    {
        builder.ToTable(nameof(AppraisalElementEmployee), DatabaseSettingsFields.AppraisalSchema)
               .HasKey(b => b.AppraisalElementEmployeeCode);

        builder.Property(p => p.EmployeeCode)
               .IsRequired();

        // Convention delete behavior applies here, so removing an element can cascade to these
        // employee rows when the foreign key is required.
        builder.HasOne(r => r.AppraisalElement)
               .WithMany(r => r.AppraisalElementEmployees)
               .HasForeignKey(f => f.AppraisalElementCode);
    }
}
