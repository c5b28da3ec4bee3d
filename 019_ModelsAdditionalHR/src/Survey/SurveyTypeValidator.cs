/*
 * Checks a SurveyTypeDto: both names are required within the PropertiesLengthFields limits, and at
 * least one category link is required unless WithoutCategories is set.
 */
using FluentValidation;
using Models.AdditionalHR.Survey.Resource;

using SharedKernel.AdditionalHR;

namespace Models.AdditionalHR.Survey;
public class SurveyTypeValidator : AbstractValidator<SurveyTypeDto>
{
    public SurveyTypeValidator()
    {
        RuleFor(x => x.Name)
            .NotEmpty().WithMessage(SurveyRes.NameRequired)
            .MaximumLength(PropertiesLengthFields.NameMaxLength)
            .WithMessage(SurveyRes.NameExceededMaxLength);

        RuleFor(x => x.Arabic_Name)
            .NotEmpty().WithMessage(SurveyRes.ArabicNameRequired)
            .MaximumLength(PropertiesLengthFields.Arabic_NameMaxLength)
            .WithMessage(SurveyRes.ArabicNameExceededMaxLength);

        // NotEmpty fails for a null or empty list. With WithoutCategories false and
        // SurveyTypeCategories null, the category message is reported; with it true, the check is
        // skipped.
        RuleFor(x => x.SurveyTypeCategories)
            .NotEmpty()
            .When(x => !x.WithoutCategories)
            .WithMessage(SurveyRes.MsgSelectAtLeastOneCategoryWhenWithoutCategoriesIsUnchecked);
    }
}
