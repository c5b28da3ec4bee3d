/*
 * Validates a JobOfferParameterGroupDto so that both names are present and no longer than 100
 * characters, a tighter limit than the 150 used for job categories.
 */
using FluentValidation;
using Models.Recruitment.Resource;

namespace Models.Recruitment
{
    public class JobOfferParameterGroupValidator : AbstractValidator<JobOfferParameterGroupDto>
    {
        public JobOfferParameterGroupValidator()
        {
            // Null, empty and whitespace-only names all give the required message, while a
            // 101-character name gives the length message.
            RuleFor(x => x.Name)
          .NotNull().WithMessage(RecruitmentCommonRes.NameRequired)
          .NotEmpty().WithMessage(RecruitmentCommonRes.NameRequired)
          .Length(0, 100).WithMessage(RecruitmentCommonRes.NameExceededMaxLength100);

            RuleFor(x => x.Arabic_Name)
          .NotNull().WithMessage(RecruitmentCommonRes.Arabic_NameRequired)
          .NotEmpty().WithMessage(RecruitmentCommonRes.Arabic_NameRequired)
          .Length(0, 100).WithMessage(RecruitmentCommonRes.Arabic_NameExceededMaxLength100);
        }
    }
}
