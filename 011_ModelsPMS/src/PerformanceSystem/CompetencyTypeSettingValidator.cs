/*
 * Validates a competency type setting with FluentValidation. Each of the three fields must be
 * non-default: a zero code or zero weight fails.
 */
using FluentValidation;
using Models.PMS.Resource;

namespace Models.PMS.PerformanceSystem;

public class CompetencyTypeSettingValidator : AbstractValidator<CompetencyTypeSettingDto>
{
    public CompetencyTypeSettingValidator()
    {
        // This message is a fixed English string. The two rules below take their text from the
        // shared resource class.
        RuleFor(x => x.CompetencySettingCode).NotEmpty().WithMessage("CompetencySettingCode Required");
        RuleFor(x => x.CompetencyCode).NotEmpty().WithMessage(PerformanceSystemCommonRes.CompetencyCodeRequired);
        // For a float, NotEmpty rejects only 0. A negative weight such as -1.5 still passes.
        RuleFor(x => x.Weight).NotEmpty().WithMessage(PerformanceSystemCommonRes.WeightRequired);
    }
}
