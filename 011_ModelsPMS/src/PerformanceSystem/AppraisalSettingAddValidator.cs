/*
 * Validates a request to add an appraisal setting with FluentValidation. The header needs an
 * evaluation code, a year in a short window from the current year, and at least one detail row.
 * Each detail row is then checked on its own.
 */
using FluentValidation;
using Models.PMS.Resource;

namespace Models.PMS.PerformanceSystem
{
    /// <summary>
    /// Provides validation logic for creating a new <see cref="AppraisalSettingAddDto"/> Record.
    /// </summary>
    /// <remarks>
    /// This validator enforces required field constraints and basic data integrity rules
    /// for Appraisal Setting creation.
    /// </remarks>
    public class AppraisalSettingAddValidator : AbstractValidator<AppraisalSettingAddDto>
    {
        public AppraisalSettingAddValidator()
        {
            RuleFor(x => x.EvaluationCode).NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.EvaluationCodeRequired);
            RuleFor(x => x.PYear).NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.PYearRequired);
            // The window is read from the clock each time validation runs: if the current year is
            // Y, only Y, Y+1 and Y+2 pass, while Y-1 or Y+3 fail.
            RuleFor(x => x.PYear).Must(y =>
            {
                switch (y)
                {
                    case var value when value == DateTime.Now.Year:
                        return true;
                    case var value when value == DateTime.Now.Year + 1:
                        return true;
                    case var value when value == DateTime.Now.Year + 2:
                        return true;
                    default:
                        return false;
                }
            }).WithMessage(PerformanceSystemCommonRes.MsgPYearValidation);
            // A null list and an empty list both fail, because a null Count makes the comparison
            // false.
            RuleFor(x => x.AppraisalSettingDetails).NotNull().Must(details => details?.Count > 0).WithMessage(PerformanceSystemCommonRes.MsgMustEnterAtleastoneItem);

            RuleForEach(x => x.AppraisalSettingDetails).ChildRules(detail =>
            {
                detail.RuleFor(d => d.ReportCode).NotNull().GreaterThan(0).WithMessage(PerformanceSystemCommonRes.ReportCodeRequired);
                detail.RuleFor(d => d.SubEvaluationCode).NotNull().GreaterThan(0).WithMessage(PerformanceSystemCommonRes.SubEvaluationCodeRequired);
                // The check is on the whole row: 70 and 30 pass, but 60 and 30 fail.
                detail.RuleFor(d => d).Must(d => d.KPIPercentage + d.CompetencyPercentage == 100).WithMessage(PerformanceSystemCommonRes.MsgSumKPIAndCompetencyMustbe100);
            });
        }
    }
}
