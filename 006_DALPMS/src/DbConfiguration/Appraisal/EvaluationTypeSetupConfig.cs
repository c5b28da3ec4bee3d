/*
 * Maps EvaluationTypeSetup to the appraisal schema, with EvaluationTypeCode as both its primary
 * key and its foreign key to EvaluationType. Every percentage, minimum, maximum and restriction
 * property is a required, non-null column. EvaluationType and EvaluationTypeSetup navigate to each
 * other as a one-to-one pair.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

#nullable disable
namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class EvaluationTypeSetupConfig : IEntityTypeConfiguration<EvaluationTypeSetup>
    {
        public void Configure(EntityTypeBuilder<EvaluationTypeSetup> builder)
        {
            builder.ToTable("EvaluationTypeSetup", DatabaseSettingsFields.AppraisalSchema);


            // Because the key is also the foreign key, an evaluation type can have at most one
            // setup row. The setup row's code must equal an existing EvaluationType code; for
            // example, setup 5 belongs to type 5.
            builder.HasKey(x => x.EvaluationTypeCode);
            builder.Property(p => p.EvaluationTypeCode).IsRequired();

            // Each column is required, so an insert must supply a value for every percentage and
            // limit, even when a rule is unused.
            builder.Property(p => p.SubordinatesPercentage).IsRequired();
            builder.Property(p => p.ColleaguesOfSameDepartmentPercentage).IsRequired();
            builder.Property(p => p.ColleaguesOfOtherDepartmentPercentage).IsRequired();
            builder.Property(p => p.MinPercentageStaffEvalByOtherDepartment).IsRequired();
            builder.Property(p => p.MinPercentageStaffEvalBySameDepartment).IsRequired();
            builder.Property(p => p.PlacementGradesMinStaffEvalByOtherDepartment).IsRequired();
            builder.Property(p => p.PlacementGradesMinStaffEvalInSameDepartment).IsRequired();
            builder.Property(p => p.NotAllowedEvaluateSameEmployeesPreviouslyEvaluated).IsRequired();
            builder.Property(p => p.NotAllowedEvaluateSameEmployeeWhoEvaluatedYou).IsRequired();
            builder.Property(p => p.MinStaffEvalByOtherDepartmentType).IsRequired();
            builder.Property(p => p.MinStaffEvalBySameDepartmentType).IsRequired();
            builder.Property(p => p.MaxEvalFromOtherDepartmentType).IsRequired();
            builder.Property(p => p.MaxEvalFromOtherDepartment).IsRequired();




            // The foreign key sits on EvaluationTypeSetup, so setup rows depend on an EvaluationType row
            // sharing the same EvaluationTypeCode, not the other way round.
            builder.HasOne(r => r.EvaluationType)
                .WithOne(r => r.EvaluationTypeSetup)
              .HasForeignKey<EvaluationTypeSetup>(f => f.EvaluationTypeCode);



        }
    }
}
