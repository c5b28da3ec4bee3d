/*
 * Declares the FluentValidation rules for a SubEvaluationDto: both names are required and capped
 * at the lengths in PropertiesLengthFields, and the sub-evaluation code is checked against zero.
 * Messages come from PerformanceSystemCommonRes.
 */
using FluentValidation;
using Models.PMS.Resource;
using SharedKernel.PMS; // Required for global usings

namespace Models.PMS.PerformanceSystem
{
    public class SubEvaluationValidator : AbstractValidator<SubEvaluationDto>
    {
        public SubEvaluationValidator()
        {
            // A null or whitespace-only name fails with the same required message from both
            // checks. The length message is formatted once, when the validator is built.
            RuleFor(x => x.Name).NotNull().WithMessage(PerformanceSystemCommonRes.NameRequired)
                 .NotEmpty().WithMessage(PerformanceSystemCommonRes.NameRequired)
                .MaximumLength(PropertiesLengthFields.NameMaxLength)
                .WithMessage(string.Format(PerformanceSystemCommonRes.NameExceededMaxLength, PropertiesLengthFields.NameMaxLength));

            RuleFor(x => x.Arabic_Name)
                .NotNull().WithMessage(PerformanceSystemCommonRes.Arabic_NameRequired)
                .NotEmpty().WithMessage(PerformanceSystemCommonRes.Arabic_NameRequired)
                .MaximumLength(PropertiesLengthFields.Arabic_NameMaxLength)
                .WithMessage(string.Format(PerformanceSystemCommonRes.Arabic_NameExceededMaxLength, PropertiesLengthFields.Arabic_NameMaxLength));

            // A code of 0 fails with SubEvaluationCodeValidation; 5 passes.
            RuleFor(x => x.SubEvaluationCode)
                .GreaterThan(0).WithMessage(PerformanceSystemCommonRes.SubEvaluationCodeValidation);

            When(x => x.SubEvaluationCode.HasValue, () =>
            {
                RuleFor(x => x.SubEvaluationCode).GreaterThan(0).WithMessage(PerformanceSystemCommonRes.SubEvaluationCodeValidation);
            });
        }
    }
}
