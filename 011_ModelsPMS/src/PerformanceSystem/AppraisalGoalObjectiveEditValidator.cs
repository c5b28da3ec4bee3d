/*
 * Validates an edited goal-objective request: the objective, setting-detail and department codes
 * must be present, and at least one detail line must exist with weights summing to exactly 100.
 * Each detail line must also have positive objective, measure-tool, weight and target values.
 */
using FluentValidation;

namespace Models.PMS.PerformanceSystem;
public class AppraisalGoalObjectiveEditValidator : AbstractValidator<AppraisalGoalObjectiveEditDto>
{
    public AppraisalGoalObjectiveEditValidator()
    {
        // Each WithMessage applies only to the validator just before it, so a NotNull failure here
        // reports FluentValidation's default text, not the resource message.
        RuleFor(x => x.AppraisalGoalObjectiveCode)
            .NotNull()
            .NotEmpty()
            .WithMessage(Resource.PerformanceSystemCommonRes.AppraisalGoalObjectiveCodeValidation);

        RuleFor(x => x.AppraisalGoalSettingDetailCode)
            .NotNull()
            .NotEmpty()
            .WithMessage(Resource.PerformanceSystemCommonRes.AppraisalGoalSettingDetailCodeValidation);

        RuleFor(x => x.DepartmentCode)
            .NotNull()
            .NotEmpty()
            .WithMessage(Resource.PerformanceSystemCommonRes.DepartmentCodeRequired);

        // Both Must checks run: an empty list fails the count check and also the sum check.
        // Weights of 60 and 40 pass, but 60 and 39.5 fail because the total must equal 100
        // exactly.
        RuleFor(x => x.AppraisalGoalObjectiveDetails)
             .NotNull()
             .Must(details => details != null && details.Count > 0)
             .WithMessage(Resource.PerformanceSystemCommonRes.MsgMustEnterAtleastoneItem).
             Must(details => details != null && details.Sum(d => d.Weight) == 100).
             WithMessage(Resource.PerformanceSystemCommonRes.MsgWeightPercentMustBe100);

        // Validate each AppraisalGoalObjectiveDetail
        RuleForEach(x => x.AppraisalGoalObjectiveDetails).ChildRules(detail =>
        {
            detail.RuleFor(d => d.ObjectiveCode).NotNull().GreaterThan(0).
                WithMessage(Resource.PerformanceSystemCommonRes.MgsObjectiveCodeRequired);

            detail.RuleFor(d => d.MeasureToolCode).NotNull().GreaterThan(0)
                .WithMessage(Resource.PerformanceSystemCommonRes.MeasureToolCodeRequired);

            detail.RuleFor(d => d.Weight).NotNull().GreaterThan(0)
                .WithMessage(Resource.PerformanceSystemCommonRes.WeightRequired);

            detail.RuleFor(d => d.Target).NotNull().GreaterThan(0)
                .WithMessage(Resource.PerformanceSystemCommonRes.TargetRequired);
        });
    }
}
