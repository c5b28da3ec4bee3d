/*
 * Maps SupervisorPrivilegeSection to the appraisal schema. Each row pairs a required supervisor
 * employee code with a required section code, plus the AllEmployee flag.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

#nullable disable
namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class SupervisorPrivilegeSectionConfig : IEntityTypeConfiguration<SupervisorPrivilegeSection>
    {
        public void Configure(EntityTypeBuilder<SupervisorPrivilegeSection> builder)
        {
            builder.ToTable("SupervisorPrivilegeSection", DatabaseSettingsFields.AppraisalSchema);


            builder.HasKey(b => b.SupervisorPrivilegeSectionCode);
            builder.Property(b => b.SupervisorEmployeeCode).IsRequired();
            builder.Property(b => b.SectionCode).IsRequired();
            // A database default of false applies to rows inserted without a value.
            builder.Property(b => b.AllEmployee).IsRequired().HasDefaultValue(false);
        }
    }
}
