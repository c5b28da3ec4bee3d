/*
 * Checks a SurveyCategoryDto: Name and Arabic_Name must each be non-empty and within the
 * PropertiesLengthFields limits, with messages taken from SurveyRes.
 */
using FluentValidation;
using Models.AdditionalHR.Survey.Resource;

using SharedKernel.AdditionalHR;
using SharedKernel.Global.Dto;

namespace Models.AdditionalHR.Survey;

public class SurveyCategoryValidator : AbstractValidator<SurveyCategoryDto>
{
    public SurveyCategoryValidator()
    {

        // NotEmpty rejects null, empty and whitespace-only text, while a null name passes
        // MaximumLength, so it gets only the required message.
        RuleFor(x => x.Name)
            .NotEmpty().WithMessage(SurveyRes.NameRequired)
            .MaximumLength(PropertiesLengthFields.NameMaxLength)
            .WithMessage(SurveyRes.NameExceededMaxLength);

        RuleFor(x => x.Arabic_Name)
            .NotEmpty().WithMessage(SurveyRes.ArabicNameRequired)
            .MaximumLength(PropertiesLengthFields.Arabic_NameMaxLength)
            .WithMessage(SurveyRes.ArabicNameExceededMaxLength);
    }
}
