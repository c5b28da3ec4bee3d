/*
 * Maps SectionRelationship to the appraisal schema. It links a section to a related section as two
 * required length-limited codes, and each row belongs to a DepartmentRelationship.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

#nullable disable
namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class SectionRelationshipConfig : IEntityTypeConfiguration<SectionRelationship>
    {
        public void Configure(EntityTypeBuilder<SectionRelationship> builder)
        {
            builder.ToTable("SectionRelationship", DatabaseSettingsFields.AppraisalSchema);


            builder.HasKey(b => b.SectionRelationshipCode);


            builder.Property(b => b.SectionCode).IsRequired().HasMaxLength(PropertiesLengthFields._20_);

            builder.Property(b => b.RelatedSectionCode).IsRequired().HasMaxLength(PropertiesLengthFields._20_);
 // The foreign key is not marked required here, so whether it is required follows from the CLR
 // type of DepartmentRelationshipCode under EF Core conventions.
 builder.HasOne(r => r.DepartmentRelationship).WithMany(r => r.SectionRelationships).HasForeignKey(f => f.DepartmentRelationshipCode);
            
        }
    }
}
