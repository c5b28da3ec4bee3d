/*
 * Validates a CompetencyElementDto with FluentValidation. Both names are required and capped at
 * _500_ characters, the descriptions are optional but capped, at least one competency code is
 * needed, and an element code must be positive when one is given. Each message is a resource
 * string, and the limit is formatted into it once, when the validator is built.
 */
using FluentValidation;
using Models.PMS.Resource;
using SharedKernel.PMS;
using static SharedKernel.PMS.PropertiesLengthFields;

namespace Models.PMS.PerformanceSystem
{
    public class CompetencyElementValidator : AbstractValidator<CompetencyElementDto>
    {
        public CompetencyElementValidator()
        {

            // WithMessage applies only to NotEmpty, so a null name also reports the default
            // NotNull message.
            RuleFor(x => x.Name)
                  .NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.NameRequired)
                  .MaximumLength(_500_).WithMessage(string.Format(PerformanceSystemCommonRes.NameExceededMaxLength, _500_));


            RuleFor(x => x.Arabic_Name)
                  .NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.Arabic_NameRequired)
                  .MaximumLength(_500_).WithMessage(string.Format(PerformanceSystemCommonRes.Arabic_NameExceededMaxLength, _500_));


            // A null description passes, because MaximumLength skips null values.
            RuleFor(x => x.DescriptionAr)
                .MaximumLength(_500_).WithMessage(string.Format(PerformanceSystemCommonRes.NameExceededMaxLength, _500_));


            RuleFor(x => x.DescriptionEn)
                .MaximumLength(_500_).WithMessage(string.Format(PerformanceSystemCommonRes.DescriptionEnExceededMaxLength, _500_));

            // NotEmpty on a list fails when the list is null or has no items.
            RuleFor(x => x.ListCompetencies).NotEmpty().NotEmpty().WithMessage(PerformanceSystemCommonRes.MsgCompetencyCode);


            // A null code passes, as when a new element is being created; 0 or -3 is rejected.
            When(x => x.CompetencyElementCode.HasValue, () =>
            {
                RuleFor(x => x.CompetencyElementCode)
                .GreaterThan(0).WithMessage(PerformanceSystemCommonRes.CompetencyElementCodeValidation);
            });

        }
    }
}
