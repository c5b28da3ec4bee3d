/*
 * Declares the FluentValidation rules for an ObjectiveDto. Both names are required and capped in
 * length, both descriptions are optional but capped, and a measure tool must be chosen. An
 * objective code, when present, must be positive. Messages come from PerformanceSystemCommonRes
 * and limits from PropertiesLengthFields.
 */
using FluentValidation;
using Models.PMS.Resource;
using SharedKernel.PMS; // Required for global usings

namespace Models.PMS.PerformanceSystem
{
    public class ObjectiveValidator : AbstractValidator<ObjectiveDto>
    {
        public ObjectiveValidator()
        {
            // NotNull and NotEmpty share one message, so a null or blank name reports the same
            // required text. string.Format runs once when the validator is built, so the limit is
            // fixed into the message.
            RuleFor(x => x.Name).NotNull().WithMessage(PerformanceSystemCommonRes.NameRequired)
                 .NotEmpty().WithMessage(PerformanceSystemCommonRes.NameRequired)
                .MaximumLength(PropertiesLengthFields.NameMaxLength)
                .WithMessage(string.Format(PerformanceSystemCommonRes.NameExceededMaxLength, PropertiesLengthFields.NameMaxLength));

            RuleFor(x => x.Arabic_Name)
                .NotNull().WithMessage(PerformanceSystemCommonRes.Arabic_NameRequired)
                .NotEmpty().WithMessage(PerformanceSystemCommonRes.Arabic_NameRequired)
                .MaximumLength(PropertiesLengthFields.Arabic_NameMaxLength)
                .WithMessage(string.Format(PerformanceSystemCommonRes.Arabic_NameExceededMaxLength, PropertiesLengthFields.Arabic_NameMaxLength));

            // MaximumLength lets a null description pass, so these fields stay optional.
            RuleFor(x => x.DescriptionAr)
                  .MaximumLength(PropertiesLengthFields._500_)
                  .WithMessage(string.Format(PerformanceSystemCommonRes.NameExceededMaxLength, PropertiesLengthFields._500_));

            RuleFor(x => x.DescriptionEn)
                .MaximumLength(PropertiesLengthFields._500_)
                .WithMessage(string.Format(PerformanceSystemCommonRes.DescriptionEnExceededMaxLength, PropertiesLengthFields._500_));

            RuleFor(x => x.MeasureToolCode)
                .GreaterThan(0).WithMessage(PerformanceSystemCommonRes.MeasureToolCodeRequired);

            // A null ObjectiveCode skips this rule; a value of 0 or -3 fails it, while 7 passes.
            When(x => x.ObjectiveCode.HasValue, () =>
            {
                RuleFor(x => x.ObjectiveCode).GreaterThan(0).WithMessage(PerformanceSystemCommonRes.MgsObjectiveCodeValidation);
            });
        }
    }
}
