/*
 * Maps the Employee entity to its relational table for Entity Framework Core. The mapping sets the
 * key, column lengths and SQL types, server-side default expressions, and two required-by-key
 * relationships to Location and Section. These settings shape generated migrations and the SQL
 * that EF Core emits for inserts and queries. The column limits and defaults are enforced by the
 * database, not checked in memory before saving.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.ValueGeneration;
using SharedKernel.Global.Entities;

namespace SharedKernel.DAL.DbConfiguration
{
    /// <summary>
    /// Stateless configuration object. Because it implements IEntityTypeConfiguration, it can be
    /// applied explicitly or picked up by an assembly scan of a model builder.
    /// </summary>
    public class EmployeeConfig : IEntityTypeConfiguration<Employee>
    {
        /// <summary>
        /// EF Core runs this once while building the model, not per query or per context instance,
        /// so changes here only take effect through the model and migrations.
        /// </summary>
        public void Configure(EntityTypeBuilder<Employee> builder)
        {
            // EmployeeCode is the only key. Tracking two Employee instances with the same code in
            // one context conflicts in the change tracker before any SQL runs.
            builder.HasKey(e => e.EmployeeCode);

            // Callers must assign EmployeeCode themselves before adding an employee. Without this
            // line, a numeric key would by convention be treated as database-generated and left
            // out of the INSERT.
            builder.Property(e => e.EmployeeCode).ValueGeneratedNever();

            // Each HasDefaultValueSql string is raw T-SQL placed in the column's DEFAULT
            // constraint. When an added entity's property still holds its CLR default, EF leaves
            // the column out of the INSERT and the server supplies this expression instead.
            builder.Property(e => e.AccountCode)
                .HasMaxLength(15)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.AccountHours).HasMaxLength(15);

            // This default differs from the CLR default. If Active holds false (for a bool) or 0
            // (for a number) when the employee is added, the column is omitted and the database
            // stores 1. An explicit false or 0 therefore does not survive an insert. The same
            // applies to every other "((1))" default below, such as ContractCode, LocationCode,
            // MaritalCode, NationalityCode and ReligionCode.
            builder.Property(e => e.Active).HasDefaultValueSql("((1))");

            builder.Property(e => e.ArabicFullAddress).HasMaxLength(200);

            builder.Property(e => e.Arabic_Name).HasMaxLength(500);

            builder.Property(e => e.Area).HasMaxLength(50);

            builder.Property(e => e.BankAccountNumber).HasMaxLength(40);

            // For "((0))" defaults, the server value equals the CLR default for numeric or bool
            // properties. Whether the column is omitted or sent, the stored result is the same.
            builder.Property(e => e.BankCode).HasDefaultValueSql("((0))");

            builder.Property(e => e.BasicSalary).HasDefaultValueSql("((0))");

            builder.Property(e => e.BirthCityCode).HasDefaultValueSql("((0))");

            // datetime maps to the SQL Server datetime type rather than datetime2, so that type's
            // range and precision apply to this column and the other datetime columns here. The
            // default is a T-SQL expression evaluated by the server only when EF omits the column.
            builder.Property(e => e.BirthDate)
                .HasColumnType("datetime")
                .HasDefaultValueSql("(((1)/(1))/(1970))");

            // Hijri dates are stored as separate strings of at most 10 characters next to their
            // datetime counterparts. Nothing in this mapping keeps the two in step, so code that
            // writes one must write the other.
            builder.Property(e => e.BirthDateHijri).HasMaxLength(10);

            builder.Property(e => e.BirthDestination).HasMaxLength(30);

            builder.Property(e => e.BirthDestinationArabic).HasMaxLength(30);

            builder.Property(e => e.Blood).HasMaxLength(2);

            builder.Property(e => e.ChainDate).HasColumnType("datetime");

            builder.Property(e => e.Children_Number).HasDefaultValueSql("((0))");

            builder.Property(e => e.CityCode).HasDefaultValueSql("((0))");

            builder.Property(e => e.ColleagueBox).HasDefaultValueSql("((0))");

            builder.Property(e => e.ContractCode).HasDefaultValueSql("((1))");

            builder.Property(e => e.ContractDate).HasColumnType("datetime");

            builder.Property(e => e.ContractDateHijri).HasMaxLength(10);

            builder.Property(e => e.ContractExpireDate).HasColumnType("datetime");

            builder.Property(e => e.ContractExpireDateHijri).HasMaxLength(10);

            // CostCenter has a length limit, so it is a text column, yet its default is the
            // numeric expression 0. The server converts that value into the column's text type on
            // insert.
            builder.Property(e => e.CostCenter)
                .HasMaxLength(30)
                .HasDefaultValueSql("((0))");

            builder.Property(e => e.CurrencyCode).HasDefaultValueSql("((0))");

            builder.Property(e => e.DayRate).HasDefaultValueSql("((0))");

            builder.Property(e => e.DepartmentCode).HasMaxLength(20);

            builder.Property(e => e.DivisionCode).HasMaxLength(20);

            builder.Property(e => e.EMail).HasMaxLength(100);

            builder.Property(e => e.EngArea).HasMaxLength(50);

            builder.Property(e => e.EngFullAddress).HasMaxLength(200);

            builder.Property(e => e.EngPolice_Station).HasMaxLength(50);

            builder.Property(e => e.ExperienceDate).HasColumnType("datetime");

            builder.Property(e => e.ExperienceDateHijri).HasMaxLength(10);

            builder.Property(e => e.FixedServeCharge).HasDefaultValueSql("((0))");

            builder.Property(e => e.GeneralTypeCode).HasDefaultValueSql("((1))");

            builder.Property(e => e.GuestCode).HasDefaultValueSql("((0))");

            builder.Property(e => e.Hidden).HasDefaultValueSql("((0))");

            builder.Property(e => e.Hirable).HasDefaultValueSql("((0))");

            builder.Property(e => e.HiringDate).HasColumnType("datetime");

            builder.Property(e => e.HiringDateHijri).HasMaxLength(10);

            // A bare Property call adds no facets. Type, nullability and length for this column
            // come from EF conventions and the CLR type alone. The same holds for IDTypeCode.
            builder.Property(e => e.HRStatusCode);

            builder.Property(e => e.IdExpireDate).HasColumnType("datetime");

            builder.Property(e => e.IdIssueDate).HasColumnType("datetime");

            builder.Property(e => e.IdIssueFrom).HasMaxLength(30);

            builder.Property(e => e.IdIssueFromArabic).HasMaxLength(30);

            builder.Property(e => e.IdNumber).HasMaxLength(20);

            builder.Property(e => e.IDpolice_station).HasMaxLength(50);

            builder.Property(e => e.IDTypeCode);

            builder.Property(e => e.InsuranceCode).HasDefaultValueSql("((0))");

            builder.Property(e => e.InsureDateHijri).HasMaxLength(10);

            builder.Property(e => e.LastWage).HasColumnType("datetime");

            builder.Property(e => e.LastWageHijri).HasMaxLength(10);

            builder.Property(e => e.LevelCode).HasDefaultValueSql("((0))");

            builder.Property(e => e.LocationCode).HasDefaultValueSql("((1))");

            builder.Property(e => e.LokerNumber).HasDefaultValueSql("((0))");

            builder.Property(e => e.MaritalCode).HasDefaultValueSql("((1))");

            builder.Property(e => e.MedicalId).HasMaxLength(15);

            builder.Property(e => e.Minimum12).HasDefaultValueSql("((0))");

            builder.Property(e => e.Mobile).HasMaxLength(50);

            builder.Property(e => e.MotherName).HasMaxLength(50);

            builder.Property(e => e.Name).HasMaxLength(500);

            builder.Property(e => e.NationalityCode).HasDefaultValueSql("((1))");

            builder.Property(e => e.New).HasDefaultValueSql("((0))");

            builder.Property(e => e.NextWageReviewDate).HasColumnType("datetime");

            builder.Property(e => e.NoGrossForTaxes).HasDefaultValueSql("((0))");

            builder.Property(e => e.NoGrossForinsurance).HasDefaultValueSql("((0))");

            builder.Property(e => e.NoTaxAbsolution).HasDefaultValueSql("((0))");

            builder.Property(e => e.NoTaxes).HasDefaultValueSql("((0))");

            builder.Property(e => e.NotApplicableToHolidayAllowance).HasDefaultValueSql("((0))");

            builder.Property(e => e.NotApplicableToTransportationAllowance).HasDefaultValueSql("((0))");

            builder.Property(e => e.OldFullAddress).HasMaxLength(255);

            builder.Property(e => e.OldSalary).HasDefaultValueSql("((0))");

            builder.Property(e => e.OutofattendanceMachine).HasDefaultValueSql("((0))");

            builder.Property(e => e.Police_Station).HasMaxLength(50);

            // At most 3 characters. A longer value is rejected by the database at SaveChanges, not
            // when the property is set.
            builder.Property(e => e.PositionCode).HasMaxLength(3);

            builder.Property(e => e.PostingRecordDate).HasColumnType("datetime");

            builder.Property(e => e.ProbationDate).HasColumnType("datetime");

            builder.Property(e => e.ProbationDateHijri).HasMaxLength(10);

            builder.Property(e => e.ReligionCode).HasDefaultValueSql("((1))");

            builder.Property(e => e.ResignationCode).HasDefaultValueSql("((0))");

            builder.Property(e => e.ResignationComment).HasMaxLength(255);

            // Another server-side date expression. It is used only when ResignationDate is left at
            // its CLR default on insert.
            builder.Property(e => e.ResignationDate)
                .HasColumnType("datetime")
                .HasDefaultValueSql("(((12)/(12))/(2112))");

            builder.Property(e => e.ResignationDateHijri).HasMaxLength(10);

            builder.Property(e => e.ResignationPostingDate).HasColumnType("datetime");

            builder.Property(e => e.ResignationPostingDateHijri).HasMaxLength(10);

            builder.Property(e => e.RetestMedical).HasDefaultValueSql("((0))");

            builder.Property(e => e.RoomNumber).HasMaxLength(50);

            builder.Property(e => e.SectionCode).HasMaxLength(20);

            builder.Property(e => e.Sex).HasDefaultValueSql("((0))");

            builder.Property(e => e.SpecialID).HasMaxLength(255);

            builder.Property(e => e.StopPayment).HasDefaultValueSql("((0))");

            builder.Property(e => e.StopPaymentThisMonthOnly).HasDefaultValueSql("((0))");

            builder.Property(e => e.StopSalary).HasDefaultValueSql("((0))");

            builder.Property(e => e.StopSalaryReason).HasMaxLength(30);

            builder.Property(e => e.StopServiceCharge).HasDefaultValueSql("((0))");

            builder.Property(e => e.TaskForce).HasDefaultValueSql("((0))");

            builder.Property(e => e.TaxsForNotResident).HasDefaultValueSql("((0))");

            builder.Property(e => e.Telephone).HasMaxLength(30);

            builder.Property(e => e.TotalSalary).HasDefaultValueSql("((0))");

            builder.Property(e => e.Transfer).HasDefaultValueSql("((0))");

            builder.Property(e => e.VacationCalcCode).HasDefaultValueSql("((0))");

            // HasDefaultValue takes a CLR constant, not SQL text, so migrations render it for the
            // provider. Since false is also the bool CLR default, setting false or leaving it
            // unset both store false.
            builder.Property(e => e.IsInternalTrainer)
                .IsRequired()
                .HasDefaultValue(false);

            // LocationCode is the foreign key to Location's primary key, and Location.Employees is
            // the inverse collection. The name given here is the constraint name migrations
            // create. With LocationCode's server default of 1, a Location whose key is 1 must
            // exist, or inserting an employee without a location fails the foreign key check.
            builder.HasOne(d => d.Location)
                .WithMany(p => p.Employees)
                .HasForeignKey(d => d.LocationCode)
                .HasConstraintName("FK_Employees_Location");

            // SectionCode is a string of up to 20 characters, so Section's key must be a
            // compatible string column. Section.Employees is the inverse collection, and the
            // constraint name is fixed here for migrations.
            builder.HasOne(d => d.Section)
                .WithMany(p => p.Employees)
                .HasForeignKey(d => d.SectionCode)
                .HasConstraintName("FK_Employees_Sections");
        }
    }
}
