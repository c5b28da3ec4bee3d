/*
 * Maps EvaluationTypeEmployeeElementDetail to its table in the appraisal schema. Each detail row
 * must name an evaluation-type employee element, an appraisal element and an appraisal category.
 * Each of those three parents exposes the collection of its detail rows.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

#nullable disable
namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class EvaluationTypeEmployeeElementDetailConfiguration : IEntityTypeConfiguration<EvaluationTypeEmployeeElementDetail>
    {
        public void Configure(EntityTypeBuilder<EvaluationTypeEmployeeElementDetail> builder)
        {
            builder.ToTable("EvaluationTypeEmployeeElementDetail", DatabaseSettingsFields.AppraisalSchema);


            builder.HasKey(b => b.EvaluationTypeEmployeeElementDetailCode);


            builder.Property(b => b.EvaluationTypeEmployeeElementCode).IsRequired();

            builder.Property(b => b.AppraisalElementCode).IsRequired();

            builder.Property(b => b.AppraisalCategoryCode).IsRequired();



            // All three foreign keys are required properties above. A detail row therefore cannot
            // be saved without all three parent codes.
            builder.HasOne(r => r.EvaluationTypeEmployeeElement)
      .WithMany(r => r.EvaluationTypeEmployeeElementDetails)
      .HasForeignKey(f => f.EvaluationTypeEmployeeElementCode);

            builder.HasOne(r => r.AppraisalElement)
      .WithMany(r => r.EvaluationTypeEmployeeElementDetails)
      .HasForeignKey(f => f.AppraisalElementCode);

            builder.HasOne(r => r.AppraisalCategory)
      .WithMany(r => r.EvaluationTypeEmployeeElementDetails)
     .HasForeignKey(f => f.AppraisalCategoryCode);


        }
    }
}
