/*
 * Maps TermAndCondition to dbo.TermsAndConditions with TermsAndConditionsId as key and both text
 * columns required.
 */
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Recruitment;


namespace DAL.Recruitment.DbConfiguration
{
    public class TermAndConditionConfig : IEntityTypeConfiguration<TermAndCondition>
    {
        public void Configure(EntityTypeBuilder<TermAndCondition> builder)
        {

            builder.ToTable("TermsAndConditions", "dbo");

            builder.HasKey(c => c.TermsAndConditionsId);


            builder.Property(c => c.TermsAndConditions).IsRequired();


            builder.Property(c => c.Arabic_TermsAndConditions).IsRequired();




            // The server default of 0 is used whenever EF leaves IsRecruitment out of an insert.
            builder.Property(c => c.IsRecruitment).HasDefaultValueSql("((0))");


        }
    }
}
