/*
 * FluentValidation rules for CompetencyDto. Both names are required and length-capped, and both
 * descriptions are only length-capped. CompetencyCode is checked only when it has a value.
 * Messages come from PerformanceSystemCommonRes, and each limit is put into the text with
 * string.Format.
 */
using FluentValidation;
using Models.PMS.Resource;
using SharedKernel.PMS;

namespace Models.PMS.PerformanceSystem;

public class CompetencyValidator : AbstractValidator<CompetencyDto>
{
    public CompetencyValidator()
    {
        // NotNull and NotEmpty share one message. NotEmpty also rejects empty or whitespace-only
        // text, so a name of "   " fails.
        RuleFor(x => x.Name)
            .NotNull().WithMessage(PerformanceSystemCommonRes.NameRequired)
            .NotEmpty().WithMessage(PerformanceSystemCommonRes.NameRequired)
            .MaximumLength(PropertiesLengthFields.NameMaxLength)
            .WithMessage(string.Format(PerformanceSystemCommonRes.NameExceededMaxLength,
                PropertiesLengthFields.NameMaxLength));

        RuleFor(x => x.Arabic_Name)
            .NotNull().WithMessage(PerformanceSystemCommonRes.Arabic_NameRequired)
            .NotEmpty().WithMessage(PerformanceSystemCommonRes.Arabic_NameRequired)
            .MaximumLength(PropertiesLengthFields.Arabic_NameMaxLength)
            .WithMessage(string.Format(PerformanceSystemCommonRes.Arabic_NameExceededMaxLength,
                PropertiesLengthFields.Arabic_NameMaxLength));

        // MaximumLength lets null through, so an absent description passes. Only text longer than
        // PropertiesLengthFields._500_ fails.
        RuleFor(x => x.DescriptionAr)
            .MaximumLength(PropertiesLengthFields._500_)
            .WithMessage(string.Format(PerformanceSystemCommonRes.NameExceededMaxLength,
                PropertiesLengthFields._500_));

        RuleFor(x => x.DescriptionEn)
            .MaximumLength(PropertiesLengthFields._500_)
            .WithMessage(string.Format(PerformanceSystemCommonRes.DescriptionEnExceededMaxLength,
                PropertiesLengthFields._500_));

        // A null CompetencyCode skips this rule. A set value of 0 or below, such as 0 or -3, fails
        // with CompetencyCodeValidation.
        When(x => x.CompetencyCode != null, () =>
        {
            RuleFor(x => x.CompetencyCode)
                .GreaterThan(0)
                .WithMessage(PerformanceSystemCommonRes.CompetencyCodeValidation);
        });
    }
}
