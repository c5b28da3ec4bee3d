/*
 * Maps the CoursePlan entity to the Training.CoursePlans table for Entity Framework Core. It sets
 * the key, which columns are required or nullable, text lengths and column types, and an owned
 * Audit record stored in the same table. It also links each plan to a course, a language and
 * optional internal and external trainers. Configure only declares model metadata, so a change
 * here reaches the database through a new migration.
 */
using DAL.Training.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;
using SharedKernel.Training;

namespace DAL.Training.DbConfiguration;

public class CoursePlanConfig : IEntityTypeConfiguration<CoursePlan>
{

    public void Configure(EntityTypeBuilder<CoursePlan> builder)
    {
        builder.ToTable("CoursePlans", "Training");

        // CoursePlanCode is the key that the level, media, outline, position and section rows
        // reference through their own CoursePlanCode foreign keys.
        builder.HasKey(e => e.CoursePlanCode);

        //Mapping of Properties
        builder.Property(c => c.LanguageCode).IsRequired();
        builder.Property(c => c.CoursePlanContents).IsRequired().HasMaxLength(PropertiesLengthFields._500_);
        builder.Property(c => c.CoursePlanRequirments).IsRequired().HasMaxLength(PropertiesLengthFields._500_);
        builder.Property(c => c.CoursePlanNumber).IsRequired();
        builder.Property(c => c.Fees).IsRequired(false);
        builder.Property(c => c.Location).IsRequired().HasMaxLength(PropertiesLengthFields._200_);
        builder.Property(c => c.LocationAddress).IsRequired().HasMaxLength(PropertiesLengthFields._200_);
        builder.Property(c => c.LocationMapLink).IsRequired().HasMaxLength(PropertiesLengthFields._500_);
        builder.Property(c => c.FromDate).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDate);
        builder.Property(c => c.ToDate).IsRequired().HasColumnType(PropertiesDataTypeSQL.DataTypeDate);
        builder.Property(c => c.DaysCount).IsRequired();
        builder.Property(c => c.MinimumAttendanceDaysCount).IsRequired();
        builder.Property(c => c.InternalTrainerCode).IsRequired(false);
        builder.Property(c => c.ExternalTrainerCode).IsRequired(false);
        builder.Property(c => c.Capacity).IsRequired();
        builder.Property(c => c.IsEvaluatedAfterFinish).IsRequired();
        builder.Property(c => c.IsHasDegrees).IsRequired();
        builder.Property(c => c.IsForAllCompany).IsRequired();
        // The database default of false covers rows inserted without a value for
        // IsDependOnEmployee.
        builder.Property(c => c.IsDependOnEmployee).IsRequired().HasDefaultValue(false);
        builder.Property(c => c.MaxDegree).IsRequired(false);
        builder.Property(c => c.SuccessDegree).IsRequired(false);
        builder.Property(c => c.PublishBeforeStartDaysCount).IsRequired(false);
        builder.Property(c => c.RegisterBeforeStartDaysCount).IsRequired(false);
        builder.Property(c => c.Status).IsRequired();
        builder.Property(c => c.SemesterTypes).IsRequired(false).HasMaxLength(PropertiesLengthFields._50_);
        builder.Property(c => c.IsRequiredPositionCourse).IsRequired(false);


        //Mapping Audit
        builder.OwnsOne(b => b.Audit);
        // Each OwnsOne(Audit) call returns the builder for the same owned type, so these lines
        // refine one mapping whose columns live in the CoursePlans table.
        builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired();
        builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired();
        builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime).IsRequired(false);

        //Mapping Relations
        builder.HasOne(o => o.Course).WithMany(m => m.CoursePlans).HasForeignKey(d => d.CourseCode).OnDelete(DeleteBehavior.Restrict);
        // Restrict here, and on the course relation above, means deleting a course or language
        // that plans still reference fails instead of removing those plans; Language keeps no
        // collection of plans.
        builder.HasOne(o => o.Language).WithMany().HasForeignKey(fk => fk.LanguageCode).OnDelete(DeleteBehavior.Restrict);
        // Both trainer keys are nullable, so a plan may have an internal trainer, an external one,
        // both or neither. Restrict blocks deleting a trainer a plan still references, and only
        // ExternalTrainer lists its plans back.
        builder.HasOne(o => o.InternalTrainer).WithMany().HasForeignKey(fk => fk.InternalTrainerCode).OnDelete(DeleteBehavior.Restrict);
        builder.HasOne(o => o.ExternalTrainer).WithMany(m => m.CoursePlans).HasForeignKey(fk => fk.ExternalTrainerCode).OnDelete(DeleteBehavior.Restrict);

    }
}
