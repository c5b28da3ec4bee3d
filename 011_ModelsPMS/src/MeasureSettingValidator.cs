/*
 * Applies MeasureCategoryValidator's name and Arabic name rules to MeasureSettingDto;
 * descriptions, codes, defaults and the scoping lists go unchecked here.
 */
using FluentValidation;
using SharedKernel.PMS;
using static Models.PMS.Resource.PMSCommonRes;

namespace Models.PMS
{
    public class MeasureSettingValidator : AbstractValidator<MeasureSettingDto>
    {
        public MeasureSettingValidator()
        {
            // Length(0, max) only caps the length; emptiness is caught by NotEmpty.
            RuleFor(x => x.Name)
                .NotNull().NotEmpty().WithMessage(NameRequired)
                .Length(0, PropertiesLengthFields.NameMaxLength).WithMessage(NameExceededMaxLength);

            RuleFor(x => x.Arabic_Name)
                .NotNull().NotEmpty().WithMessage(Arabic_NameRequired)
                .Length(0, PropertiesLengthFields.Arabic_NameMaxLength).WithMessage(Arabic_NameExceededMaxLength);
        }
    }
}
