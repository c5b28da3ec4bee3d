/*
 * Checks MeasureCategoryDto's English and Arabic names with FluentValidation, taking messages from
 * PMSCommonRes and maximum lengths from PropertiesLengthFields.
 */
using FluentValidation;
using SharedKernel.PMS;
using static Models.PMS.Resource.PMSCommonRes;

namespace Models.PMS
{
    public class MeasureCategoryValidator : AbstractValidator<MeasureCategoryDto>
    {
        public MeasureCategoryValidator()
        {
            // Length(0, max) only caps the length; a null or empty name is rejected by NotNull and
            // NotEmpty instead.
            RuleFor(x => x.Name)
                .NotNull().NotEmpty().WithMessage(NameRequired)
                .Length(0, PropertiesLengthFields.NameMaxLength).WithMessage(NameExceededMaxLength);

            RuleFor(x => x.Arabic_Name)
                .NotNull().NotEmpty().WithMessage(Arabic_NameRequired)
                .Length(0, PropertiesLengthFields.Arabic_NameMaxLength).WithMessage(Arabic_NameExceededMaxLength);
        }
    }
}
