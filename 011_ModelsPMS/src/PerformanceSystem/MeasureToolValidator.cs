/*
 * Validates a MeasureToolDto with FluentValidation: both names must be present and within
 * configured length limits, the measure type code must be positive, and the tool code is checked
 * only when one is supplied.
 */
using FluentValidation;
using Models.PMS.Resource;
using SharedKernel.PMS;

namespace Models.PMS.PerformanceSystem;

public class MeasureToolValidator:AbstractValidator<MeasureToolDto>
{
    public MeasureToolValidator()
    {
        //Name NotEmpty And NotNull And MaximumLength
        RuleFor(x => x.Name)
            .NotNull()
            .NotEmpty().WithMessage(PerformanceSystemCommonRes.NameRequired)
            .MaximumLength(PropertiesLengthFields.NameMaxLength)
            .WithMessage(string.Format(PerformanceSystemCommonRes.NameExceededMaxLength,
                PropertiesLengthFields.NameMaxLength));

        // Same rules as Name, with its own messages and length limit.
        RuleFor(x => x.Arabic_Name)
            .NotNull()
            .NotEmpty().WithMessage(PerformanceSystemCommonRes.Arabic_NameRequired)
            .MaximumLength(PropertiesLengthFields.Arabic_NameMaxLength)
            .WithMessage(string.Format(PerformanceSystemCommonRes.Arabic_NameExceededMaxLength,
                PropertiesLengthFields.Arabic_NameMaxLength));


        // GreaterThan(0) rejects an unset int, which defaults to 0.
        RuleFor(x => x.MeasureTypeCode)
            .GreaterThan(0)
            .WithMessage(PerformanceSystemCommonRes.MeasureTypeCodeRequired);

        // A null code passes, but a supplied code of 0 or less fails.
        When(x => x.MeasureToolCode != null, () =>
        {
            RuleFor(x => x.MeasureToolCode)
                .GreaterThan(0)
                .WithMessage(PerformanceSystemCommonRes.MeasureToolCodeValidation);

        });

    }
}
