/*
 * Maps SupervisorPrivilegeEmployee to the appraisal schema. Each row holds one required employee
 * code under a SupervisorPrivilegeSection.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

#nullable disable
namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class SupervisorPrivilegeEmployeeConfig : IEntityTypeConfiguration<SupervisorPrivilegeEmployee>
    {
        public void Configure(EntityTypeBuilder<SupervisorPrivilegeEmployee> builder)
        {
            builder.ToTable("SupervisorPrivilegeEmployee", DatabaseSettingsFields.AppraisalSchema);


            builder.HasKey(b => b.SupervisorPrivilegeEmployeeCode);


            builder.Property(b => b.EmployeeCode).IsRequired();

            // Each section row owns a collection of these employee rows through
            // SupervisorPrivilegeSectionCode.
            builder.HasOne(r => r.SupervisorPrivilegeSection)
      .WithMany(r => r.SupervisorPrivilegeEmployees)
      .HasForeignKey(f => f.SupervisorPrivilegeSectionCode);

        }
    }
}
