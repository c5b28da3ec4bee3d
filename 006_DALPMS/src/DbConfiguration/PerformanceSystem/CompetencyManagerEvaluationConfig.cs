/*
 * Maps the manager-evaluation settings of a competency type setting detail to the
 * PMS.CompetencyManagerEvaluations table. The row shares its key with CompetencyTypeSettingDetail,
 * which gives a one-to-one link. It also embeds a required CreateModify audit value whose four
 * properties become plain columns in the same table. CompetencyManagerHierarchy and
 * CompetencyManagerUser rows point at this row through the same CompetencyTypeSettingDetailCode.
 */
using DAL.PMS.Entities.PerformanceSystem;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.PMS.DbConfiguration.PerformanceSystem
{
    public class CompetencyManagerEvaluationConfig : IEntityTypeConfiguration<CompetencyManagerEvaluation>
    {
        public void Configure(EntityTypeBuilder<CompetencyManagerEvaluation> builder)
        {
            builder.ToTable("CompetencyManagerEvaluations", "PMS");
            #region Primary Key

            // The key doubles as the foreign key to CompetencyTypeSettingDetail, so each detail
            // has at most one row here.
            builder.HasKey(e => e.CompetencyTypeSettingDetailCode);

            #endregion

            #region Columns

            builder.Property(c => c.CompetencyTypeSettingDetailCode).IsRequired();
            builder.Property(c => c.ManagerEvaluatorType).IsRequired();

            #endregion

            #region Generic Property

            // By default, owned-type columns get names prefixed with the navigation name. The
            // HasColumnName calls below give them bare names instead, and the required navigation
            // makes EF expect an Audit value on every row.
            builder.OwnsOne<CreateModify>(b => b.Audit);
            builder.Navigation<CreateModify>(e => e.Audit).IsRequired();

            // Calling OwnsOne again returns the builder for the same owned type, so each call
            // configures one more audit property.
            builder.OwnsOne(b => b.Audit)
                .Property(b => b.CreatedBy)
                .HasColumnName("CreatedBy")
                .IsRequired();

            builder.OwnsOne(b => b.Audit)
                .Property(b => b.ModifiedBy)
                .HasColumnName("ModifiedBy")
                .IsRequired(false);

            builder.OwnsOne(b => b.Audit)
                .Property(b => b.CreationDate)
                .HasColumnName("CreationDate")
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .IsRequired();

            builder.OwnsOne(b => b.Audit)
                .Property(b => b.ModificationDate)
                .HasColumnName("ModificationDate")
                .HasColumnType(PropertiesDataTypeSQL.DataTypeDateTime)
                .IsRequired(false);

            #endregion
            #region Relationships

            // CompetencyManagerEvaluation <-> CompetencyTypeSettingDetail (One-to-One)
            builder.HasOne(b => b.CompetencyTypeSettingDetail)
                   .WithOne(b => b.CompetencyManagerEvaluations)
                   .HasForeignKey<CompetencyManagerEvaluation>(b => b.CompetencyTypeSettingDetailCode);

            #endregion

        }
    }
}
