/*
 * Maps EvaluationTrackDetail to the EvaluationTrackDetail table in the PMS schema, keyed by
 * EvaluationTrackDetailCode, with a required user type, step number and parent track code, and
 * ties each row to one EvaluationTrack whose EvaluationTrackDetail collection holds it.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
   public class EvaluationTrackDetailConfig: IEntityTypeConfiguration<EvaluationTrackDetail>
    {
        public void Configure(EntityTypeBuilder<EvaluationTrackDetail> builder)
        {


            builder.ToTable("EvaluationTrackDetail", "PMS");

            // Primary Key
            builder.HasKey(e => e.EvaluationTrackDetailCode);
            builder.Property(c => c.UserTypeCode).IsRequired();
            builder.Property(c => c.StepNumber).IsRequired();
            builder.Property(c => c.EvaluationTrackCode).IsRequired();

            // With Restrict, EF does not cascade deletes, so a track that still has detail rows
            // can't be deleted until those rows are removed first.
            builder.HasOne(d => d.EvaluationTrack)
         .WithMany(r => r.EvaluationTrackDetail)
         .HasForeignKey(d => d.EvaluationTrackCode)
         .OnDelete(DeleteBehavior.Restrict);



        }
    }
}
