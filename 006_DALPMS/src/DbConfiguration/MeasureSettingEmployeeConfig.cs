/*
 * Maps the link between a measure setting and an employee to
 * Appraisal.Trgt_MeasureSettingEmployees.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using DAL.PMS.Entities;
using SharedKernel.Global;
using SharedKernel.PMS;

namespace DAL.PMS.DbConfiguration;
/// <summary>
/// Each row needs an EmployeeCode, and its measure setting is reached through MeasureSettingCode.
/// </summary>
public class MeasureSettingEmployeeConfig : IEntityTypeConfiguration<MeasureSettingEmployee>
{
    /// <summary>
    /// Restrict on the measure-setting relation means EF does not change or delete these rows when
    /// their setting is deleted, so the delete fails while they remain.
    /// </summary>
    public void Configure(EntityTypeBuilder<MeasureSettingEmployee> builder)
    {
        // table
        builder.ToTable(name: "Trgt_MeasureSettingEmployees", schema: "Appraisal");

        // primary key
        builder.HasKey(e => e.MeasureSettingEmployeeCode);


        // employee code is required
        builder.Property(c => c.EmployeeCode)
            .IsRequired();

        //// one to many relation(not required)
        builder.HasOne(d => d.MeasureSetting)
            .WithMany(r => r.MeasureSettingEmployees)
            .HasForeignKey(d => d.MeasureSettingCode)
            .OnDelete(DeleteBehavior.Restrict);
    }
}
