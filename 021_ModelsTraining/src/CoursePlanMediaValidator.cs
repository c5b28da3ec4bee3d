/*
 * Validates course plan media: a title is required within a maximum length, and at least one of
 * link or file name must be given.
 */
using FluentValidation;
using Models.Training.Resource;
using static SharedKernel.Training.PropertiesLengthFields;

namespace Models.Training
{
    
    public class CoursePlanMediaValidator : AbstractValidator<CoursePlanMediaDto>
    {

        public CoursePlanMediaValidator()
        {

            RuleFor(x => x.Title)
                .NotNull()
                .NotEmpty().WithMessage(TrainingCommonRes.TitleRequired)
                .Length(0, TitleMaxLength).WithMessage(string.Format(TrainingCommonRes.TitleExceededMaxLength, TitleMaxLength));


            // Each of these two rules runs only when the other field is null or empty, so a record
            // with neither fails both with the same message.
            RuleFor(x => x.Link).NotNull().NotEmpty().When(x => string.IsNullOrEmpty(x.FileName)).WithMessage(TrainingCommonRes.LinkOrFileNameRequired);
            RuleFor(x => x.FileName).NotNull().NotEmpty().When(x => string.IsNullOrEmpty(x.Link)).WithMessage(TrainingCommonRes.LinkOrFileNameRequired);

        }

    }

}
