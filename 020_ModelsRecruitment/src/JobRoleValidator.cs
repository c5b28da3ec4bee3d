/*
 * Validates job roles, requiring English and Arabic names that are present and at most 100
 * characters.
 */
using FluentValidation;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment;

namespace Models.Recruitment;
public class JobRoleValidator : AbstractValidator<JobRoleDto>
{
    public JobRoleValidator()
    {
        // A 100-character name passes and a 101-character name fails; WithMessage applies only to
        // the check just before it.
        RuleFor(x => x.Name).NotEmpty().NotNull().WithMessage(RecruitmentCommonRes.NameRequired)
            .Length(0, 100).WithMessage(RecruitmentCommonRes.NameExceededMaxLength100);

        RuleFor(x => x.Arabic_Name).NotEmpty().NotNull().WithMessage(RecruitmentCommonRes.Arabic_NameRequired)
            .Length(0, 100).WithMessage(RecruitmentCommonRes.Arabic_NameExceededMaxLength100);

    }
}
