/*
 * Checks a view-edit request: a setting code plus, for each detail, positive track, report and
 * sub-evaluation codes and KPI and competency percentages that total 100.
 */
using FluentValidation;
using Models.PMS.Resource;

namespace Models.PMS.PerformanceSystem;

public class AppraisalSettingViewEditValidator : AbstractValidator<AppraisalSettingViewEditDto>
{
    public AppraisalSettingViewEditValidator()
    {
        RuleFor(x => x.AppraisalSettingCode).NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.AppraisalSettingCodeValidation);

        // There is no count rule as in AppraisalSettingEditValidator, so an empty list passes, and
        // the setting codes on the details are not checked.
        RuleForEach(x => x.AppraisalSettingDetails).ChildRules(detail =>
        {
            detail.RuleFor(d => d.CompetencyTrackCode).NotNull().GreaterThan(0).WithMessage(PerformanceSystemCommonRes.TrackCodeRequired);
            detail.RuleFor(d => d.ReportCode).NotNull().GreaterThan(0).WithMessage(PerformanceSystemCommonRes.ReportCodeRequired);
            detail.RuleFor(d => d.SubEvaluationCode).NotNull().GreaterThan(0).WithMessage(PerformanceSystemCommonRes.SubEvaluationCodeRequired);
            // 50 plus 50 passes; 50 plus 45 fails.
            detail.RuleFor(d => d).Must(d => d.KPIPercentage + d.CompetencyPercentage == 100).WithMessage(PerformanceSystemCommonRes.MsgSumKPIAndCompetencyMustbe100);
        });
    }
}
