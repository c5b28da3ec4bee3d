/*
 * Validates the evaluation track write shape with FluentValidation. Messages come from resource
 * strings, and length limits come from shared constants.
 */
using FluentValidation;
using Models.PMS.Resource;
using SharedKernel.PMS;

namespace Models.PMS.PerformanceSystem;
public class EvaluationTrackValidator : AbstractValidator<EvaluationTrackDto>
{
    public EvaluationTrackValidator()
    {
        // A null or empty name fails. A name longer than NameMaxLength fails with a message that
        // has the limit filled in.
        RuleFor(x => x.Name).NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.NameRequired)
            .MaximumLength(PropertiesLengthFields.NameMaxLength).WithMessage(string.Format(PerformanceSystemCommonRes.NameExceededMaxLength,PropertiesLengthFields.NameMaxLength));

		RuleFor(x => x.Arabic_Name).NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.Arabic_NameRequired)
			.MaximumLength(PropertiesLengthFields.Arabic_NameMaxLength).WithMessage(string.Format(PerformanceSystemCommonRes.Arabic_NameExceededMaxLength, PropertiesLengthFields.Arabic_NameMaxLength));
	   
		// On an int, NotNull always passes and NotEmpty fails only on 0. So 0 is rejected while 5
		// or -3 pass.
		RuleFor(x => x.MaximumDays).NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.MaximumDaysRequiredMsg);

        RuleFor(x => x.IndicatorTypeCode).NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.IndicatorTypeRequiredMsg);

    }

}
