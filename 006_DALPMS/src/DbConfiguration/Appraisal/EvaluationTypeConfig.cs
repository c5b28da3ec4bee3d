/*
 * Maps six appraisal entities onto tables in one shared appraisal schema for EF Core, setting
 * their keys, required and nullable columns, string lengths, database defaults and one-to-many
 * relationships. EvaluationType is the root, holding optional organisational filter codes and
 * flags. Element-category rows tie a type to an evaluation period, and their detail rows add an
 * appraisal element and category. Employee rows and employee-element rows hang off the type (the
 * latter also off a period), and final-detail rows hang off employee-element rows with an element
 * and category. Column lengths come from shared constants, so changing one constant changes every
 * column that uses it.
 */
using DAL.PMS.Entities.Appraisal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration.Appraisal
{
    public class EvaluationTypeConfig : IEntityTypeConfiguration<EvaluationType>
    {
        public void Configure(EntityTypeBuilder<EvaluationType> builder)
        {
            // The schema comes from a shared constant, so every table in this file lands in the
            // same schema, and renaming a table or schema here needs a matching migration.
            builder.ToTable("EvaluationType", SharedKernel.PMS.DatabaseSettingsFields.AppraisalSchema);

            // EvaluationTypeCode is the principal key that the EvaluationTypeCode foreign keys in
            // the other configurations below point to.
            builder.HasKey(b => b.EvaluationTypeCode);

            builder.Property(b => b.Arabic_Name).IsRequired().HasMaxLength(PropertiesLengthFields.Arabic_NameMaxLength);
            builder.Property(b => b.Name).IsRequired().HasMaxLength(PropertiesLengthFields.NameMaxLength);
            builder.Property(b => b.EvaluationYear).IsRequired();

            // Hijri dates are stored as strings capped by the _10_ length constant, not as a date
            // type. The creation date is mandatory, while the modification date may stay null.
            builder.Property(b => b.CreationDateHijri).IsRequired().HasMaxLength(PropertiesLengthFields._10_);
            builder.Property(b => b.ModificationDateHijri).IsRequired(false).HasMaxLength(PropertiesLengthFields._10_);
            // All From/To code pairs are optional. Division, department and section codes use the
            // _20_ length, while position codes get the larger _30_.
            builder.Property(b => b.FromDivisionCode).IsRequired(false).HasMaxLength(PropertiesLengthFields._20_);
            builder.Property(b => b.ToDivisionCode).IsRequired(false).HasMaxLength(PropertiesLengthFields._20_);
            builder.Property(b => b.FromDepartmentCode).IsRequired(false).HasMaxLength(PropertiesLengthFields._20_);
            builder.Property(b => b.ToDepartmentCode).IsRequired(false).HasMaxLength(PropertiesLengthFields._20_);
            builder.Property(b => b.FromSectionCode).IsRequired(false).HasMaxLength(PropertiesLengthFields._20_);
            builder.Property(b => b.ToSectionCode).IsRequired(false).HasMaxLength(PropertiesLengthFields._20_);
            builder.Property(b => b.FromPositionCode).IsRequired(false).HasMaxLength(PropertiesLengthFields._30_);
            builder.Property(b => b.ToPositionCode).IsRequired(false).HasMaxLength(PropertiesLengthFields._30_);

            // Each plural Codes column is a single string capped at the _500_ length. Whatever set
            // of codes it holds must fit in one value of that size, or the save is rejected where
            // the database enforces the length.
            builder.Property(b => b.LocationCodes).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(b => b.DivisionCodes).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(b => b.DepartmentCodes).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(b => b.SectionCodes).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(b => b.PositionCodes).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);
            builder.Property(b => b.LevelCodes).IsRequired(false).HasMaxLength(PropertiesLengthFields._500_);

            // These two codes are optional, and no relationship is configured for them in this
            // file.
            builder.Property(b => b.ReportCode).IsRequired(false);
            builder.Property(b => b.CurveCode).IsRequired(false);

            // HasDefaultValue(false) puts a database default on these flags. EF Core treats a CLR
            // false as unset and leaves the column to the default, so an entity saved with false
            // ends up the same as one saved without a value.
            builder.Property(b => b.UntilEndMontContract).IsRequired().HasDefaultValue(false);
            builder.Property(b => b.UntilEndMontHiring).IsRequired().HasDefaultValue(false);
            builder.Property(b => b.UntilEndMontProbation).IsRequired().HasDefaultValue(false);
            builder.Property(b => b.DisplayElementsInGroups).IsRequired().HasDefaultValue(false);
        }
    }


    public class EvaluationTypeElementCategoryConfig : IEntityTypeConfiguration<EvaluationTypeElementCategory>
    {
        public void Configure(EntityTypeBuilder<EvaluationTypeElementCategory> builder)
        {
            builder.ToTable("EvaluationTypeElementCategory", SharedKernel.PMS.DatabaseSettingsFields.AppraisalSchema);

            // Each row is keyed by its own code and must reference both an evaluation period and
            // an evaluation type, since both foreign keys are required.
            builder.HasKey(b => b.EvaluationTypeElementCategoryCode);

            builder.Property(b => b.EvaluationPeriodCode).IsRequired();
            builder.Property(b => b.EvaluationTypeCode).IsRequired();
            builder.Property(b => b.SendToEmployeeDate).IsRequired(false);

            //--relations
            builder.HasOne(r => r.EvaluationPeriod).WithMany(r => r.EvaluationTypeElementCategorys).HasForeignKey(f => f.EvaluationPeriodCode);
            // Both relations are one-to-many. A period or a type can own many of these rows
            // through its EvaluationTypeElementCategorys collection, and those navigation names
            // must match the properties on EvaluationPeriod and EvaluationType.
            builder.HasOne(r => r.EvaluationType).WithMany(r => r.EvaluationTypeElementCategorys).HasForeignKey(f => f.EvaluationTypeCode);
        }
    }


    public class EvaluationTypeElementCategoryDetailConfig : IEntityTypeConfiguration<EvaluationTypeElementCategoryDetail>
    {
        public void Configure(EntityTypeBuilder<EvaluationTypeElementCategoryDetail> builder)
        {
            builder.ToTable("EvaluationTypeElementCategoryDetail", SharedKernel.PMS.DatabaseSettingsFields.AppraisalSchema);

            builder.HasKey(b => b.EvaluationTypeElementCategoryDetailCode);
            builder.Property(b => b.EvaluationTypeElementCategoryCode).IsRequired();
            builder.Property(b => b.AppraisalElementCode).IsRequired();
            // Every detail row needs a parent element-category row, an appraisal element and an
            // appraisal category; none of the three foreign keys may be null.
            builder.Property(b => b.AppraisalCategoryCode).IsRequired();


            //--relations
            builder.HasOne(r => r.EvaluationTypeElementCategory).WithMany(r => r.EvaluationTypeElementCategoryDetails).HasForeignKey(f => f.EvaluationTypeElementCategoryCode);
            builder.HasOne(r => r.AppraisalElement).WithMany(r => r.EvaluationTypeElementCategoryDetails).HasForeignKey(f => f.AppraisalElementCode);
            // No delete behaviour is set on these relations, so EF Core conventions decide what
            // happens to detail rows when a referenced parent, element or category is removed.
            builder.HasOne(r => r.AppraisalCategory).WithMany(r => r.EvaluationTypeElementCategoryDetails).HasForeignKey(f => f.AppraisalCategoryCode);
        }
    }


    public class EvaluationTypeEmployeeConfig : IEntityTypeConfiguration<EvaluationTypeEmployee>
    {
        public void Configure(EntityTypeBuilder<EvaluationTypeEmployee> builder)
        {
            builder.ToTable("EvaluationTypeEmployee", SharedKernel.PMS.DatabaseSettingsFields.AppraisalSchema);

            builder.HasKey(b => b.EvaluationTypeEmployeeCode);

            builder.Property(p => p.EmployeeCode).IsRequired();
            builder.Property(p => p.EvaluationTypeCode).IsRequired();

            // These organisational codes are required on every employee row, unlike the optional
            // From/To codes on EvaluationType, and they use the same _20_ length.
            builder.Property(p => p.DepartmentCode).IsRequired().HasMaxLength(PropertiesLengthFields._20_);
            builder.Property(p => p.SectionCode).IsRequired().HasMaxLength(PropertiesLengthFields._20_);
            builder.Property(p => p.DivisionCode).IsRequired().HasMaxLength(PropertiesLengthFields._20_);


            //--relations
            builder.HasOne(r => r.EvaluationType).WithMany(r => r.EvaluationTypeEmployees).HasForeignKey(f => f.EvaluationTypeCode);
        }
    }

    public class EvaluationTypeEmployeeElementConfig : IEntityTypeConfiguration<EvaluationTypeEmployeeElement>
    {
        public void Configure(EntityTypeBuilder<EvaluationTypeEmployeeElement> builder)
        {
            builder.ToTable("EvaluationTypeEmployeeElement", SharedKernel.PMS.DatabaseSettingsFields.AppraisalSchema);

            builder.HasKey(b => b.EvaluationTypeEmployeeElementCode);

            builder.Property(b => b.EvaluationPeriodCode).IsRequired();
            builder.Property(b => b.EvaluationTypeCode).IsRequired();
            builder.Property(b => b.EmployeeCode).IsRequired();
            builder.Property(b => b.ApprovedByTypeCode).IsRequired();
            // These three status flags default to false in the database, and EF Core treats a
            // false value the same way as the EvaluationType flags above.
            builder.Property(b => b.IsFinalSentToEmployee).IsRequired().HasDefaultValue(false);
            builder.Property(b => b.IsEvaluated).IsRequired().HasDefaultValue(false);
            builder.Property(b => b.IsFinalEvaluated).IsRequired().HasDefaultValue(false);

            //--relations
            builder.HasOne(r => r.EvaluationPeriod).WithMany(r => r.EvaluationTypeEmployeeElements).HasForeignKey(f => f.EvaluationPeriodCode);
            // The row is linked to its period and its type. EmployeeCode and ApprovedByTypeCode
            // are required columns, but no relationship is configured for them here.
            builder.HasOne(r => r.EvaluationType).WithMany(r => r.EvaluationTypeEmployeeElements).HasForeignKey(f => f.EvaluationTypeCode);
        }
    }

    public class EvaluationTypeEmployeeElementFinalDetailConfiguration : IEntityTypeConfiguration<EvaluationTypeEmployeeElementFinalDetail>
    {
        public void Configure(EntityTypeBuilder<EvaluationTypeEmployeeElementFinalDetail> builder)
        {
            // This table name ends in "Details", unlike the singular names of the other tables
            // here, so any raw SQL must use it exactly as written.
            builder.ToTable("EvaluationTypeEmployeeElementFinalDetails", SharedKernel.PMS.DatabaseSettingsFields.AppraisalSchema);
            builder.HasKey(b => b.FinalDetailCode);

            builder.Property(b => b.EvaluationTypeEmployeeElementCode).IsRequired();
            builder.Property(b => b.AppraisalElementCode).IsRequired();
            builder.Property(b => b.AppraisalCategoryCode).IsRequired();
            builder.Property(b => b.IsApproved).IsRequired().HasDefaultValue(false);

            //--relations
            builder.HasOne(r => r.EvaluationTypeEmployeeElement).WithMany(r => r.EvaluationTypeEmployeeElementFinalDetails).HasForeignKey(f => f.EvaluationTypeEmployeeElementCode);
            builder.HasOne(r => r.AppraisalElement).WithMany(r => r.EvaluationTypeEmployeeElementFinalDetails).HasForeignKey(f => f.AppraisalElementCode);
            // Each final-detail row belongs to one employee-element row and names the element and
            // category it concerns. This has the same shape as
            // EvaluationTypeElementCategoryDetail, one level down at the employee.
            builder.HasOne(r => r.AppraisalCategory).WithMany(r => r.EvaluationTypeEmployeeElementFinalDetails).HasForeignKey(f => f.AppraisalCategoryCode);
        }
    }
}
