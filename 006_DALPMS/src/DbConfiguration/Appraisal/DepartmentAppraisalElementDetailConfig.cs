/*
 * Maps department appraisal element details into the appraisal schema as a link between a
 * department appraisal element and an appraisal element, with each side reached through its own
 * foreign key. EF Core runs Configure while it builds the model, once this configuration is
 * applied to the model builder.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal;

public class DepartmentAppraisalElementDetailConfig : IEntityTypeConfiguration<DepartmentAppraisalElementDetail>
{
    public void Configure(EntityTypeBuilder<DepartmentAppraisalElementDetail> builder)
    {
        // The table name comes from the class name through nameof, so renaming the entity class
        // also renames the table.
        builder.ToTable(nameof(DepartmentAppraisalElementDetail), DatabaseSettingsFields.AppraisalSchema);
        builder.HasKey(b => b.DepartmentAppraisalElementDetailCode);

        // Configure the relationship to DepartmentAppraisalElement
        builder.HasOne(r => r.DepartmentAppraisalElement)
               .WithMany(r => r.DepartmentAppraisalElementDetails)
               .HasForeignKey(f => f.DepartmentAppraisalElementCode);

        // Configure the relationship to AppraisalElement
        builder.HasOne(r => r.AppraisalElement)
               .WithMany(r => r.DepartmentAppraisalElementDetails)
               .HasForeignKey(f => f.AppraisalElementCode);
    }

}
