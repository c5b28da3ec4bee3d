/*
 * Validates a JobCategoryDto so that both names are present and at most 150 characters long, with
 * each message taken from the shared resource class.
 */
using FluentValidation;
using Models.Recruitment.Resource;

namespace Models.Recruitment
{
    public class JobCategoryValidator : AbstractValidator<JobCategoryDto>
    {
        public JobCategoryValidator()
        {
            // NotNull and NotEmpty share one message, so null, empty and whitespace-only names all
            // report the same error. A 151-character name gets the length message instead.
            RuleFor(x => x.Name)
          .NotNull().WithMessage(RecruitmentCommonRes.NameRequired)
          .NotEmpty().WithMessage(RecruitmentCommonRes.NameRequired)
         .Length(0, 150).WithMessage(RecruitmentCommonRes.NameExceededMaxLength150);

            RuleFor(x => x.Arabic_Name)
          .NotNull().WithMessage(RecruitmentCommonRes.Arabic_NameRequired)
          .NotEmpty().WithMessage(RecruitmentCommonRes.Arabic_NameRequired)
          .Length(0, 150).WithMessage(RecruitmentCommonRes.Arabic_NameExceededMaxLength150);
        }
    }
}
