/*
 * Checks a SurveyDto: both names are required within length limits, the survey type and employee
 * rule filter must be positive, the start date must not be before today, and the end date must
 * come after the start date.
 */
using FluentValidation;
using Models.AdditionalHR.Survey.Resource;
using SharedKernel.AdditionalHR;
using SharedKernel.Global.Dto;

namespace Models.AdditionalHR.Survey;

public class SurveyValidator : AbstractValidator<SurveyDto>
{
    public SurveyValidator()
    {

        RuleFor(x => x.Name)
            .NotEmpty().WithMessage(SurveyRes.NameRequired)
            .MaximumLength(PropertiesLengthFields.NameMaxLength)
            .WithMessage(SurveyRes.NameExceededMaxLength);

        RuleFor(x => x.Arabic_Name)
            .NotEmpty().WithMessage(SurveyRes.ArabicNameRequired)
            .MaximumLength(PropertiesLengthFields.Arabic_NameMaxLength)
            .WithMessage(SurveyRes.ArabicNameExceededMaxLength);

        // Both codes are plain ints, so an unset value of 0 fails GreaterThan(0) and reports its
        // required message.
        RuleFor(x => x.SurveyTypeCode)
            .NotNull().WithMessage(SurveyRes.ArabicNameRequired)
            .GreaterThan(0).WithMessage(SurveyRes.SurveyTypeRequired);

        RuleFor(x => x.EmployeeRuleFilterId)
            .NotNull().WithMessage(SurveyRes.ArabicNameRequired)
            .GreaterThan(0).WithMessage(SurveyRes.EmployeeRuleFilterRequired);

        // DateTime.Today is read at each validation as local midnight, so any start time today
        // passes and any time yesterday fails.
        RuleFor(x => x.StartDate).GreaterThanOrEqualTo(DateTime.Today).WithMessage(SurveyRes.MsgStartDate);
        // The comparison is strict: an end date equal to the start date fails.
        RuleFor(x => x.EndDate).GreaterThan(x => x.StartDate).WithMessage(SurveyRes.MsgEndDate);
    }
}
