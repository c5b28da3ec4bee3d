/*
 * Validates a request to add a goal setting before it is used. It checks that the appraisal
 * setting code is present and that the detail list exists, holds at least one row, and has weights
 * that sum to exactly 100. Each detail row must then have positive goal, type, tool, weight and
 * target values.
 */
using FluentValidation;
using Models.PMS.Resource;

namespace Models.PMS.PerformanceSystem
{
    public class AppraisalGoalSettingAddValidator : AbstractValidator<AppraisalGoalSettingAddDto>
    {
        public AppraisalGoalSettingAddValidator()
        {
            // The chained WithMessage only replaces the NotEmpty message, so a null code reports
            // FluentValidation's default NotNull text.
            RuleFor(x => x.AppraisalSettingCode)
                .NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.EvaluationCodeRequired);

            // FluentValidation keeps running later rules in a chain after one fails, so each Must
            // checks for null itself so it doesn't throw on a null list.
            RuleFor(x => x.AppraisalGoalSettingDetails)
                .NotNull()
                .Must(details => details != null && details.Count > 0)
                .WithMessage(PerformanceSystemCommonRes.MsgMustEnterAtleastoneItem)
                .Must(details => details != null && details.Sum(d => d.Weight) == 100)
                .WithMessage(PerformanceSystemCommonRes.MsgWeightPercentMustBe100);

            RuleForEach(x => x.AppraisalGoalSettingDetails).ChildRules(detail =>
            {
                detail.RuleFor(d => d.CompanyGoalCode)
                    .NotNull().GreaterThan(0)
                    .WithMessage(PerformanceSystemCommonRes.CompanyGoalCodeRequired);

                detail.RuleFor(d => d.GoalTypeCode)
                    .NotNull().GreaterThan(0)
                    .WithMessage(PerformanceSystemCommonRes.GoalTypeCodeRequired);

                detail.RuleFor(d => d.MeasureToolCode)
                    .NotNull().GreaterThan(0)
                    .WithMessage(PerformanceSystemCommonRes.MeasureToolCodeRequired);

                // Requiring each weight to be above zero, together with the total of 100, means
                // every row's weight lies between 1 and 100.
                detail.RuleFor(d => d.Weight)
                    .NotNull().GreaterThan(0)
                    .WithMessage(PerformanceSystemCommonRes.WeightRequired);

                detail.RuleFor(d => d.Target)
                    .NotNull().GreaterThan(0)
                    .WithMessage(PerformanceSystemCommonRes.TargetRequired);
            });
        }
    }
}
