/*
 * FluentValidation rules for KPIElementDto. Both names are required and length-limited, while the
 * descriptions are only length-limited. The measure tool and calculation method codes must be
 * positive. Two conditional blocks add checks only when a code is supplied or reference requests
 * are enabled. Messages come from PerformanceSystemCommonRes, with length limits formatted into
 * them.
 */
using FluentValidation;
using Models.PMS.Resource;
using SharedKernel.PMS;

namespace Models.PMS.PerformanceSystem;
public class KPIElementValidator : AbstractValidator<KPIElementDto>
{

    public KPIElementValidator()
    {

        // NotNull and NotEmpty share one message, so a null, empty or whitespace-only name reports
        // the same error.
        RuleFor(x => x.Name)
        .NotNull()
       .WithMessage(PerformanceSystemCommonRes.NameRequired)
       .NotEmpty()
       .WithMessage(PerformanceSystemCommonRes.NameRequired)
       .MaximumLength(PropertiesLengthFields.NameMaxLength)
       .WithMessage(string.Format(PerformanceSystemCommonRes.NameExceededMaxLength, PropertiesLengthFields.NameMaxLength));

        RuleFor(x => x.Arabic_Name)
        .NotNull()
       .WithMessage(PerformanceSystemCommonRes.Arabic_NameRequired)
       .NotEmpty()
       .WithMessage(PerformanceSystemCommonRes.Arabic_NameRequired)
       .MaximumLength(PropertiesLengthFields.Arabic_NameMaxLength)
       .WithMessage(string.Format(PerformanceSystemCommonRes.Arabic_NameExceededMaxLength, PropertiesLengthFields.Arabic_NameMaxLength));

        RuleFor(x => x.DescriptionAr)
        .MaximumLength(PropertiesLengthFields._500_)
        .WithMessage(string.Format(PerformanceSystemCommonRes.NameExceededMaxLength, PropertiesLengthFields._500_));

        RuleFor(x => x.DescriptionEn)
        .MaximumLength(PropertiesLengthFields._500_)
        .WithMessage(string.Format(PerformanceSystemCommonRes.DescriptionEnExceededMaxLength, PropertiesLengthFields._500_));

        // An unset int defaults to 0, so GreaterThan(0) is what makes these codes required.
        RuleFor(x => x.MeasureToolCode)
        .GreaterThan(0)
        .WithMessage(PerformanceSystemCommonRes.MeasureToolCodeRequired);


        RuleFor(x => x.CalculationMethodCode)
        .GreaterThan(0)
        .WithMessage(PerformanceSystemCommonRes.KPICalculationMethodCodeRequired);




        // A null code passes; a supplied code of 0 or below fails.
        When(x => x.KPIElementCode.HasValue, () =>
        {
            RuleFor(x => x.KPIElementCode)
            .GreaterThan(0)
            .WithMessage(PerformanceSystemCommonRes.MgsKPIElementCodeValidation);
        });

        // With the flag off, a null or empty user type list is accepted.
        When(x => x.ISEnableReferenceRequest, () =>
        {
            RuleFor(x => x.KPIElementUserType)
            .NotEmpty()
            .NotEmpty()
            .WithMessage(PerformanceSystemCommonRes.KPIElementUserTypesListRequired);
        });



    }


}
