/*
 * Carries a weight for one appraisal goal objective detail. It validates that the detail code is
 * non-zero and the weight is above zero, with no upper bound checked.
 */
using FluentValidation;
using Models.PMS.Resource;

namespace Models.PMS.PerformanceSystem
{
    public class ApproveAppraisalObjectiveSaveWeightDto
    {
        public int AppraisalGoalObjectiveDetailCode { get; set; }

        public float WeightForGoal { get; set; }
    }

    public class ApproveAppraisalObjectiveSaveWeightValidator: AbstractValidator<ApproveAppraisalObjectiveSaveWeightDto>
    {
        public ApproveAppraisalObjectiveSaveWeightValidator() {

            RuleFor(x => x.AppraisalGoalObjectiveDetailCode).NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.AppraisalGoalObjectiveDetailCodeValidation);
            // Both 0 and negative weights fail, while fractional values such as 0.5 pass.
            RuleFor(x => x.WeightForGoal).NotNull().GreaterThan(0).WithMessage(PerformanceSystemCommonRes.WeightRequired);
        }
    }
}
