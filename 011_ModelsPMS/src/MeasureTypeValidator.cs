/*
 * Checks MeasureTypeDto's two name fields with the same rules as the other validators;
 * HowToMeasureCode, TargetValueTypeCode and IsPredeFined go unchecked.
 */
using FluentValidation;
using SharedKernel.PMS;
using static Models.PMS.Resource.PMSCommonRes;

namespace Models.PMS
{
    public class MeasureTypeValidator : AbstractValidator<MeasureTypeDto>
    {
        public MeasureTypeValidator()
        {
            RuleFor(x => x.Name)
                .NotNull().NotEmpty().WithMessage(NameRequired)
                .Length(0, PropertiesLengthFields.NameMaxLength).WithMessage(NameExceededMaxLength);

            // Arabic_Name is capped by its own Arabic_NameMaxLength, separate from NameMaxLength.
            RuleFor(x => x.Arabic_Name)
                .NotNull().NotEmpty().WithMessage(Arabic_NameRequired)
                .Length(0, PropertiesLengthFields.Arabic_NameMaxLength).WithMessage(Arabic_NameExceededMaxLength);
        }
    }
}
