using FluentValidation;
using Models.Training.Resource;
using System.Linq;
using static SharedKernel.Training.PropertiesLengthFields;

namespace Models.Training
{
    /// <summary>
    /// Validates a course plan's text lengths, date range, degrees, attendance minimum and audience
    /// flags.
    /// </summary>
    public class CoursePlanValidator : AbstractValidator<CoursePlanDto>
    {
        public CoursePlanValidator()
        {
            // Length(0, _500_) accepts an empty value, and FluentValidation's length check passes
            // a null one.
            RuleFor(x => x.CoursePlanRequirments).Length(0 , _500_).WithMessage(TrainingCommonRes.CourseRequirmentsExceededMaxLength);

            RuleFor(x => x.CoursePlanContents).Length(0, _500_).WithMessage(TrainingCommonRes.CourseContentsExceededMaxLength);

            // ToDate must be non-default and must not be earlier than FromDate.
            RuleFor(x => x.ToDate).NotNull().NotEmpty().Must((x, _) => x.FromDate <= x.ToDate).WithMessage(TrainingCommonRes.FromDateToDateValidation);

            // TimeSpan.Days counts whole days, so from day 1 08:00 to day 5 07:00 gives 3. The
            // check fails when that span is below DaysCount.
            RuleFor(x => x.ToDate).NotNull().NotEmpty().Must((x, _) => (x.ToDate.Subtract(x.FromDate).Days) >= x.DaysCount).WithMessage(TrainingCommonRes.DaysCountValidation);

            // When both degrees are given, MaxDegree must be non-zero and SuccessDegree must not exceed it.
            RuleFor(x => x.MaxDegree).NotNull().NotEmpty().Must((x, _) => (x.SuccessDegree <= x.MaxDegree)).When(x => x.SuccessDegree != null && x.MaxDegree != null).WithMessage(TrainingCommonRes.MaxDegreeSuccessDegreeValidation);

            // Runs only when the minimum is at least 1; the minimum must not exceed DaysCount. NotEmpty on an int rejects 0.
            RuleFor(x => x.DaysCount).NotNull().NotEmpty().Must((x, _) => x.MinimumAttendanceDaysCount <= x.DaysCount).When(x => x.MinimumAttendanceDaysCount > 0).WithMessage(TrainingCommonRes.MinimumAttendanceDaysCountValidation);

            // A null list counts as empty through ?.Any() == true. Any one non-empty list forces
            // IsForAllCompany to be false.
            RuleFor(x => x.IsForAllCompany).Equal(false).When(x => (x.CoursePlanSections?.Any() == true || x.CoursePlanPositions?.Any() == true || x.CoursePlanLevels?.Any() == true || x.CoursePlanEmployees?.Any() == true)).WithMessage(TrainingCommonRes.IsForAllCompanyValidation);

            // Listing any employee requires IsDependOnEmployee to be true.
            RuleFor(x => x.IsDependOnEmployee).Equal(true).When(x => x.CoursePlanEmployees?.Any() == true).WithMessage(TrainingCommonRes.IsDependOnEmployeeValidation);
        }
    }
}
