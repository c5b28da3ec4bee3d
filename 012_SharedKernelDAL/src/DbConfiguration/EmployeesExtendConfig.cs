/*
 * Maps the EmployeesExtend entity onto the EmployeesExtend table for Entity Framework Core, which
 * calls Configure while it builds the model. The method sets the key and sizes the string columns.
 * It pins date columns to the SQL Server datetime type and gives flag and code columns a database
 * default of zero. It also ties each row one-to-one to an Employees row through the shared key.
 * Queries, change tracking and generated migrations all follow these settings, so edits here
 * change the schema.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;

namespace SharedKernel.DAL.DbConfiguration
{
    public class EmployeesExtendConfig : IEntityTypeConfiguration<EmployeesExtend>
    {
        public void Configure(EntityTypeBuilder<EmployeesExtend> builder)
        {
            // The key is also the foreign key set up at the end, so each EmployeesExtend row
            // shares its key value with the record it extends instead of having an identity of its
            // own.
            builder.HasKey(e => e.EmployeeExtendCode);

            builder.ToTable("EmployeesExtend");

            // The value comes from the owning record, so the database must not generate it.
            // Callers must set EmployeeExtendCode before saving, and a repeated value fails as a
            // primary key clash.
            builder.Property(e => e.EmployeeExtendCode).ValueGeneratedNever();

            // Each HasDefaultValueSql("((0))") column gets a database default of zero. While such
            // a property still holds its CLR default (false, 0 or null), EF Core leaves it out of
            // the INSERT, and the database then writes 0.
            builder.Property(e => e.AllowManualWorkingAndExtraHours).HasDefaultValueSql("((0))");

            // The four English and four Arabic name parts are each capped at 20 characters.
            // HasMaxLength sets the column size used by migrations, and EF Core does not trim
            // longer strings itself.
            builder.Property(e => e.Arabic_Name1).HasMaxLength(20);

            builder.Property(e => e.Arabic_Name2).HasMaxLength(20);

            builder.Property(e => e.Arabic_Name3).HasMaxLength(20);

            builder.Property(e => e.Arabic_Name4).HasMaxLength(20);

            builder.Property(e => e.BankAcc2).HasMaxLength(150);

            builder.Property(e => e.CardNumber).HasMaxLength(100);

            // Columns ending in Hijri are 10-character strings stored beside a datetime column of
            // the same meaning. Nothing here links the two, so each is saved exactly as given.
            builder.Property(e => e.ChainDateHijri).HasMaxLength(10);

            builder.Property(e => e.Comment).HasMaxLength(255);

            builder.Property(e => e.CostAllocationByDays).HasDefaultValueSql("((0))");

            // DefaultShiftCode, like HealthInsuranceTypeCode and LastOldPosition, is a short
            // string code of 2 or 3 characters, and no relationship to another table is configured
            // for it.
            builder.Property(e => e.DefaultShiftCode).HasMaxLength(2);

            builder.Property(e => e.EMail2).HasMaxLength(200);

            // The datetime type has coarser precision than datetime2 and accepts only years from
            // 1753 onward. A DateTime.MinValue left in any of these properties therefore fails on
            // save.
            builder.Property(e => e.EmployeeAddDate).HasColumnType("datetime");

            builder.Property(e => e.EntryDate).HasColumnType("datetime");

            builder.Property(e => e.EntryDateHijri).HasMaxLength(10);

            builder.Property(e => e.EntryNumber).HasMaxLength(100);

            builder.Property(e => e.EntryPort).HasMaxLength(100);

            builder.Property(e => e.ExpireBankCard).HasColumnType("datetime");

            builder.Property(e => e.ExpireDate).HasColumnType("datetime");

            builder.Property(e => e.ExpireDateHijri).HasMaxLength(10);

            builder.Property(e => e.ExtensionNumber).HasMaxLength(20);

            builder.Property(e => e.HafthaExpireDate).HasColumnType("datetime");

            builder.Property(e => e.HafthaExpireDateHijri).HasMaxLength(10);

            builder.Property(e => e.HafthaIssueDate).HasColumnType("datetime");

            builder.Property(e => e.HafthaIssueDateHijri).HasMaxLength(10);

            builder.Property(e => e.HafthaNumber).HasDefaultValueSql("((0))");

            builder.Property(e => e.HafthaSource).HasMaxLength(50);

            builder.Property(e => e.HandicappedDescription).HasMaxLength(255);

            builder.Property(e => e.HandicappedNumber).HasMaxLength(10);

            builder.Property(e => e.HealthInsuranceTypeCode).HasMaxLength(3);

            builder.Property(e => e.HoldAsCash).HasDefaultValueSql("((0))");

            builder.Property(e => e.HousingBuilding).HasMaxLength(250);

            builder.Property(e => e.HousingDate).HasColumnType("datetime");

            builder.Property(e => e.HousingDateHijri).HasMaxLength(10);

            builder.Property(e => e.HousingRoom).HasMaxLength(6);

            builder.Property(e => e.IdExpireDateHijri).HasMaxLength(10);

            builder.Property(e => e.IdIssueDateHijri).HasMaxLength(10);

            builder.Property(e => e.IssueDate).HasColumnType("datetime");

            builder.Property(e => e.IssueDateHijri).HasMaxLength(10);

            builder.Property(e => e.IssuePlace).HasMaxLength(100);

            builder.Property(e => e.LaborOfficeCard).HasMaxLength(50);

            builder.Property(e => e.LastIncreaseDate).HasColumnType("datetime");

            builder.Property(e => e.LastOldPosition).HasMaxLength(3);

            builder.Property(e => e.LastStartDate).HasColumnType("datetime");

            builder.Property(e => e.LastStartDateHijri).HasMaxLength(10);

            builder.Property(e => e.LearnerID).HasMaxLength(6);

            builder.Property(e => e.Name1).HasMaxLength(20);

            builder.Property(e => e.Name2).HasMaxLength(20);

            builder.Property(e => e.Name3).HasMaxLength(20);

            builder.Property(e => e.Name4).HasMaxLength(20);

            builder.Property(e => e.NextWageReviewDateHijri).HasMaxLength(10);

            builder.Property(e => e.NotApplicableToMinimumIncome).HasDefaultValueSql("((0))");

            builder.Property(e => e.NotApplicableToTerminalAward).HasDefaultValueSql("((0))");

            builder.Property(e => e.NotSubjectToChangeTheLackOfTimeToabsence).HasDefaultValueSql("((0))");

            builder.Property(e => e.OutOfAttendanceSystem).HasDefaultValueSql("((0))");

            builder.Property(e => e.OutOfHeadCount).HasDefaultValueSql("((0))");

            builder.Property(e => e.OutofBusSystem).HasDefaultValueSql("((0))");

            builder.Property(e => e.PassportExpireDate).HasColumnType("datetime");

            builder.Property(e => e.PassportExpireDateHijri).HasMaxLength(10);

            builder.Property(e => e.PassportIssueDate).HasColumnType("datetime");

            builder.Property(e => e.PassportIssueDateHijri).HasMaxLength(10);

            builder.Property(e => e.PassportNumber).HasMaxLength(50);

            builder.Property(e => e.PassportPlace).HasMaxLength(255);

            builder.Property(e => e.PassportSource).HasMaxLength(50);

            builder.Property(e => e.PassportSourceArabic).HasMaxLength(150);

            builder.Property(e => e.POBox).HasMaxLength(50);

            builder.Property(e => e.PostalCode).HasMaxLength(50);

            builder.Property(e => e.ProbationAlarm1).HasDefaultValueSql("((0))");

            builder.Property(e => e.ProbationAlarm2).HasDefaultValueSql("((0))");

            builder.Property(e => e.ProbationAlarm3).HasDefaultValueSql("((0))");

            builder.Property(e => e.ReCheckDate).HasColumnType("datetime");

            builder.Property(e => e.ResidenceExpireDate).HasColumnType("datetime");

            builder.Property(e => e.ResidenceExpireDateHijri).HasMaxLength(10);

            builder.Property(e => e.ResidenceIssueDate).HasColumnType("datetime");

            builder.Property(e => e.ResidenceIssueDateHijri).HasMaxLength(10);

            builder.Property(e => e.ResidenceJob).HasMaxLength(50);

            builder.Property(e => e.ResidenceNumber).HasMaxLength(50);

            builder.Property(e => e.ResidenceSource).HasMaxLength(50);

            // ResponsibleCode and TrainingCategoryCode default to 0, and no foreign key is
            // declared for either of them in this configuration.
            builder.Property(e => e.ResponsibleCode).HasDefaultValueSql("((0))");

            builder.Property(e => e.ResponsibleName).HasMaxLength(100);

            builder.Property(e => e.SalaryWords).HasMaxLength(255);

            builder.Property(e => e.SalaryWordsArabic).HasMaxLength(255);

            builder.Property(e => e.SalaryWordsArabicBasicOnly).HasMaxLength(255);

            builder.Property(e => e.SalaryWordsBasicOnly).HasMaxLength(255);

            builder.Property(e => e.SpecialBankData).HasMaxLength(200);

            builder.Property(e => e.StartDateOfIndemnity).HasColumnType("datetime");

            builder.Property(e => e.StartDateOfIndemnityHijri).HasMaxLength(10);

            builder.Property(e => e.TempBit).HasDefaultValueSql("((0))");

            builder.Property(e => e.TimeStartDate).HasColumnType("datetime");

            builder.Property(e => e.TrainingCategoryCode).HasDefaultValueSql("((0))");

            builder.Property(e => e.UserID).HasMaxLength(6);

            builder.Property(e => e.VisaNumber).HasMaxLength(100);

            // EmployeeExtend navigates to the owning record, and EmployeesExtend is the reverse
            // navigation on that record. HasForeignKey on EmployeesExtend makes this table the
            // dependent side, so a row needs a matching Employees row. The constraint gets a fixed
            // name instead of one generated by EF Core.
            builder.HasOne(d => d.EmployeeExtend)
                    .WithOne(p => p.EmployeesExtend)
                    .HasForeignKey<EmployeesExtend>(d => d.EmployeeExtendCode)
                    .HasConstraintName("FK_EmployeesExtend_Employees");


        }
    }
}
