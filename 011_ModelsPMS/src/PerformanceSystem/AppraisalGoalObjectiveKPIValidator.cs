/*
 * Validates a KPI line: the detail, KPI element and measure-tool codes and the target must each be
 * greater than zero. Weight has no rule, so zero or negative weights pass.
 */
using FluentValidation;

namespace Models.PMS.PerformanceSystem;
public class AppraisalGoalObjectiveKPIValidator : AbstractValidator<AppraisalGoalObjectiveKPIDto>
{
    public AppraisalGoalObjectiveKPIValidator()
    {
        RuleFor(x => x.AppraisalGoalObjectiveDetailCode)
            .NotEmpty()
            .GreaterThan(0)
            .WithMessage(Resource.PerformanceSystemCommonRes.AppraisalGoalObjectiveDetailCodeValidation);

        RuleFor(x => x.KPIElementCode)
            .NotEmpty()
            .GreaterThan(0)
            .WithMessage(Resource.PerformanceSystemCommonRes.KPIElementCodeRequired);

        RuleFor(x => x.MeasureToolCode)
            .NotEmpty()
            .GreaterThan(0)
            .WithMessage(Resource.PerformanceSystemCommonRes.MeasureToolCodeRequired);

        // NotEmpty rejects 0 and GreaterThan rejects negatives; a fractional target such as 0.5
        // passes.
        RuleFor(x => x.Target)
            .NotEmpty()
            .GreaterThan(0)
            .WithMessage(Resource.PerformanceSystemCommonRes.TargetRequired);
    }
}
