/*
 * Requires the four codes of an AppraisalSettingEmployeeDto to be above zero; IsOutFilter and
 * Reason have no rule, so any value passes.
 */
using FluentValidation;
using Models.PMS.Resource;

namespace Models.PMS.PerformanceSystem;

public class AppraisalSettingEmployeeValidator : AbstractValidator<AppraisalSettingEmployeeDto>
{
    public AppraisalSettingEmployeeValidator()
    {
        RuleFor(x => x.AppraisalSettingCode).GreaterThan(0).WithMessage(PerformanceSystemCommonRes.AppraisalSettingCodeValidation);
        RuleFor(x => x.SubEvaluationCode).GreaterThan(0).WithMessage(PerformanceSystemCommonRes.SubEvaluationCodeRequired);
        RuleFor(x => x.EmployeeCode).GreaterThan(0).WithMessage(PerformanceSystemCommonRes.EmployeeCodeRequired);
        // The byte cast matches the property type; 0 fails and 1 to 255 pass.
        RuleFor(x => x.SubjectToEvaluate).GreaterThan((byte)0).WithMessage(PerformanceSystemCommonRes.SubjectToEvaluateRequired);
    }
}
