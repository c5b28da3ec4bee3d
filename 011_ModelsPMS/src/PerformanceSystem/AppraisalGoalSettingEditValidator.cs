/*
 * Validates an edit request for an appraisal goal setting with FluentValidation. The header needs
 * both codes. The detail list must be present and non-empty, with weights that add up to exactly
 * 100. Each detail row then needs a positive company goal, goal type, measure tool, weight and
 * target.
 */
using Models.PMS.Resource;
using FluentValidation;

namespace Models.PMS.PerformanceSystem;

public class AppraisalGoalSettingEditValidator : AbstractValidator<AppraisalGoalSettingEditDto>
{
    public AppraisalGoalSettingEditValidator()
    {
       RuleFor(x => x.AppraisalGoalSettingCode)
            .NotNull()
            .NotEmpty()
            .WithMessage(PerformanceSystemCommonRes.AppraisalGoalSettingCodeValidation);
       RuleFor(x => x.AppraisalSettingCode)
            .NotNull()
            .NotEmpty()
            .WithMessage(PerformanceSystemCommonRes.EvaluationCodeRequired);
            // The second Must sums Weight over all rows. Rows weighted 40, 35 and 25 give 100 and
            // pass, while 40 and 35 give 75 and fail. A null list fails NotNull and both Must
            // checks.
            RuleFor(x => x.AppraisalGoalSettingDetails)
            .NotNull()
            .Must(details => details != null && details.Count > 0)
            .WithMessage(PerformanceSystemCommonRes.MsgMustEnterAtleastoneItem)
             .Must(details => details != null && details.Sum(d => d.Weight) == 100)
            .WithMessage(PerformanceSystemCommonRes.MsgWeightPercentMustBe100);
            // ChildRules runs the inner rules once for each element of the list, and each row's
            // failures are reported against that element.
            RuleForEach(x => x.AppraisalGoalSettingDetails).ChildRules(detail =>
            {
                detail.RuleFor(d => d.CompanyGoalCode)
            .NotNull()
            .GreaterThan(0)
            .WithMessage(PerformanceSystemCommonRes.CompanyGoalCodeRequired);
                detail.RuleFor(d => d.GoalTypeCode)
             .NotNull()
            .GreaterThan(0)
            .WithMessage(PerformanceSystemCommonRes.GoalTypeCodeRequired);
                detail.RuleFor(d => d.MeasureToolCode)
             .NotNull()
            .GreaterThan(0)
            .WithMessage(PerformanceSystemCommonRes.MeasureToolCodeRequired);
                detail.RuleFor(d => d.Weight)
            .NotNull()
            .GreaterThan(0)
            .WithMessage(PerformanceSystemCommonRes.WeightRequired);
                detail.RuleFor(d => d.Target)
            .NotNull()
            .GreaterThan(0)
            .WithMessage(PerformanceSystemCommonRes.TargetRequired);
            });
    }
}
