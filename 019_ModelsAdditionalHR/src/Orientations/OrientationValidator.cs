/*
 * Defines FluentValidation rules for OrientationDto. Each name must be present and within its
 * length limit from the shared constants, and a display-from-hiring-date value is required, with
 * every failed rule reporting a localized resource message.
 */
using FluentValidation;
using Models.AdditionalHR.Survey.Resource;
using SharedKernel.AdditionalHR;
using SharedKernel.Global.Dto;

namespace Models.AdditionalHR.Orientations;

public class OrientationValidator : AbstractValidator<OrientationDto>
{
    public OrientationValidator()
    {
        RuleFor(x => x.Name)
            .NotEmpty()
                .WithMessage(SurveyRes.NameRequired)
            .MaximumLength(PropertiesLengthFields.NameMaxLength)
                .WithMessage(SurveyRes.NameExceededMaxLength);

        RuleFor(x => x.Arabic_Name)
            .NotEmpty()
                .WithMessage(SurveyRes.ArabicNameRequired)
            .MaximumLength(PropertiesLengthFields.Arabic_NameMaxLength)
                .WithMessage(SurveyRes.ArabicNameExceededMaxLength);

        // NotEmpty also rejects a value type's default value, so a zero or default value fails
        // here just as null does.
        RuleFor(x => x.DisplayFromHiringDate)
            .NotEmpty()
                .WithMessage(Resource.OrientationRes.DisplayFromHiringDateRequired);
    }
}
