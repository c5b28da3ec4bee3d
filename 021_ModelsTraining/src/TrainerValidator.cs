/*
 * Validates a trainer so that Name and Arabic_Name are both present and within their maximum
 * lengths, each with its own required and length messages.
 */
using FluentValidation;
using Models.Training.Resource;
using static SharedKernel.Training.PropertiesLengthFields;

namespace Models.Training
{
    public class TrainerValidator : AbstractValidator<TrainerDto>
    {
        public TrainerValidator()
        {
            // The length message is formatted once, when the validator is built, with the limit
            // inserted into the resource text.
            RuleFor(x => x.Name)
                .NotNull()
                .NotEmpty().WithMessage(TrainingCommonRes.NameRequired)
                .Length(0, NameMaxLength).WithMessage(string.Format(TrainingCommonRes.NameExceededMaxLength, NameMaxLength));

            RuleFor(x => x.Arabic_Name)
                .NotNull()
                .NotEmpty().WithMessage(TrainingCommonRes.Arabic_NameRequired)
                .Length(0, Arabic_NameMaxLength).WithMessage(string.Format(TrainingCommonRes.Arabic_NameExceededMaxLength, Arabic_NameMaxLength));
        }
    }
}
