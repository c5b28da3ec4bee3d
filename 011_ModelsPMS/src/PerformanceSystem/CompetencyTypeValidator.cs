/*
 * Validates a competency type: English and Arabic names are required and length-capped, the rule
 * code must be positive, both descriptions are capped at 500, and a supplied type code must be
 * positive.
 */
using FluentValidation;
using Models.PMS.Resource;
using SharedKernel.PMS;

namespace Models.PMS.PerformanceSystem;

public class CompetencyTypeValidator : AbstractValidator<CompetencyTypeDto>
{
    public CompetencyTypeValidator()
    {
        // Each WithMessage binds only to the validator just before it, so NotNull keeps
        // FluentValidation's default message while NotEmpty and MaximumLength get the resource
        // texts.
        RuleFor(x => x.Name)
            .NotNull()
            .NotEmpty().WithMessage(PerformanceSystemCommonRes.NameRequired)
            .MaximumLength(PropertiesLengthFields.NameMaxLength)
            .WithMessage(string.Format(PerformanceSystemCommonRes.NameExceededMaxLength, PropertiesLengthFields.NameMaxLength));

        RuleFor(x => x.Arabic_Name)
           .NotNull()
           .NotEmpty().WithMessage(PerformanceSystemCommonRes.Arabic_NameRequired)
           .MaximumLength(PropertiesLengthFields.Arabic_NameMaxLength)
           .WithMessage(string.Format(PerformanceSystemCommonRes.Arabic_NameExceededMaxLength, PropertiesLengthFields.Arabic_NameMaxLength));

        // An unset int defaults to 0, so GreaterThan(0) makes this act as a required check and
        // also rejects negative codes.
        RuleFor(x => x.CompetencyRuleCode)
            .GreaterThan(0).WithMessage(PerformanceSystemCommonRes.CompetencyRuleCodeRequired);

        RuleFor(x => x.DescriptionAr)
    .MaximumLength(PropertiesLengthFields._500_)
    .WithMessage(string.Format(PerformanceSystemCommonRes.NameExceededMaxLength, PropertiesLengthFields._500_));

        RuleFor(x => x.DescriptionEn)
    .MaximumLength(PropertiesLengthFields._500_)
    .WithMessage(string.Format(PerformanceSystemCommonRes.DescriptionEnExceededMaxLength, PropertiesLengthFields._500_));
        //Update Fields
        When(x => x.CompetencyTypeCode.HasValue, () =>

        {
            // Runs only when a code is present: null skips the check, while 0 or a negative value
            // fails.
            RuleFor(x => x.CompetencyTypeCode).GreaterThan(0).WithMessage(PerformanceSystemCommonRes.CompetencyTypeCodeValidation);
        });

    }
}
