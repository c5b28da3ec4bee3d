/*
 * Validates a responsible assignment. It requires a positive detail code, a non-empty department
 * code and a positive manager user code, and it leaves PositionCode and the assignment's own code
 * unchecked.
 */
using FluentValidation;
using Models.PMS.Resource;

namespace Models.PMS.PerformanceSystem;

public class AppraisalGoalSettingResponsibleValidator : AbstractValidator<AppraisalGoalSettingResponsibleDto>
{
    public AppraisalGoalSettingResponsibleValidator()
    {
        // On a non-nullable int, NotNull always passes and NotEmpty rejects only 0. GreaterThan(0)
        // is therefore the check that decides, so 0 or -3 fails.
        RuleFor(x => x.AppraisalGoalSettingDetailCode)
            .NotNull()
            .GreaterThan(0)
            .NotEmpty()
            .WithMessage(PerformanceSystemCommonRes.AppraisalGoalSettingDetailCodeValidation);
        RuleFor(x => x.DeparmentCode)
            .NotNull()
            .NotEmpty()
            .WithMessage(PerformanceSystemCommonRes.DeparmentCodeRequired);
        RuleFor(x => x.MangerUserCode)
             .NotNull().GreaterThan(0)
            .NotEmpty()
            .WithMessage(PerformanceSystemCommonRes.MangerUserCodeRequired);
    }
}
