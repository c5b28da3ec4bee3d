/*
 * Validates a forward request by requiring a detail code, a department code and a target user id.
 * For the int fields, NotNull always passes because int cannot be null, and NotEmpty rejects 0.
 */
using FluentValidation;

namespace Models.PMS.PerformanceSystem;
public class AppraisalGoalObjectiveForwardValidator : AbstractValidator<AppraisalGoalObjectiveForwardDto>
{
    public AppraisalGoalObjectiveForwardValidator()
    {
        RuleFor(x => x.AppraisalGoalSettingDetailCode)
            .NotNull()
            .NotEmpty()
            .WithMessage(Resource.PerformanceSystemCommonRes.AppraisalGoalSettingDetailCodeValidation);

        RuleFor(x => x.DepartmentCode)
            .NotNull()
            .NotEmpty()
            .WithMessage(Resource.PerformanceSystemCommonRes.DepartmentCodeRequired);

        RuleFor(x => x.ForwardToUserId)
            .NotNull()
            .NotEmpty()
            .WithMessage(Resource.PerformanceSystemCommonRes.ForwardToUserIdRequired);
    }
}
