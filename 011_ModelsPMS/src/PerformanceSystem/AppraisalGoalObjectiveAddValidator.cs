/*
 * Validates a request that adds goal objectives under a goal-setting detail. The two header codes
 * must be present, and the detail list must be non-empty with weights adding up to exactly 100.
 * Each detail item must carry positive objective, measure-tool, weight and target values.
 */
using FluentValidation;
using Models.PMS.Resource;
using System.Linq;

namespace Models.PMS.PerformanceSystem
{
    public class AppraisalGoalObjectiveAddValidator : AbstractValidator<AppraisalGoalObjectiveAddDto>
    {
        public AppraisalGoalObjectiveAddValidator()
        {
            RuleFor(x => x.AppraisalGoalSettingDetailCode)
                .NotNull()
                .NotEmpty()
                .WithMessage(PerformanceSystemCommonRes.AppraisalGoalSettingDetailCodeValidation);

            RuleFor(x => x.DepartmentCode)
                .NotNull()
                .NotEmpty()
                .WithMessage(PerformanceSystemCommonRes.DepartmentCodeRequired);

            // Both Must checks guard against null because FluentValidation, unless cascade mode
            // stops it, keeps running later validators in a chain after NotNull fails. Example:
            // weights 40, 35 and 25 sum to 100 and pass, while 40 and 50 sum to 90 and fail with
            // the weight message.
            RuleFor(x => x.AppraisalGoalObjectiveDetails)
                .NotNull()
                .Must(details => details != null && details.Count > 0)
                .WithMessage(PerformanceSystemCommonRes.MsgMustEnterAtleastoneItem)
                .Must(details => details != null && details.Sum(d => d.Weight) == 100)
                .WithMessage(PerformanceSystemCommonRes.MsgWeightPercentMustBe100);

            // Each list item is checked on its own, so a failure is reported against that item's
            // position in the list.
            RuleForEach(x => x.AppraisalGoalObjectiveDetails).ChildRules(detail =>
            {
                detail.RuleFor(d => d.ObjectiveCode)
                    .NotNull()
                    .GreaterThan(0)
                    .WithMessage(PerformanceSystemCommonRes.MgsObjectiveCodeRequired);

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
}
