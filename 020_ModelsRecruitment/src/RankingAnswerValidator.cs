/*
 * Requires both answer description texts to be non-empty and within the NameMaxLength250 limit.
 * Both length failures report the same resource message. The required messages attach only to
 * NotEmpty, so a null text also fails NotNull with the library's default message.
 */
using FluentValidation;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment;

namespace Models.Recruitment
{
    public class RankingAnswerValidator : AbstractValidator<RankingAnswerDto>
    {
        public RankingAnswerValidator()
        {
            RuleFor(x => x.AnswerDescription).NotNull().NotEmpty() .WithMessage(RecruitmentCommonRes.NameRequired)
                .Length(0, PropertiesLengthFields.NameMaxLength250).WithMessage(RecruitmentCommonRes.AnswerDescriptionExceededMaxLength);
            RuleFor(x => x.AnswerDescription_Arabic).NotNull().NotEmpty() .WithMessage(RecruitmentCommonRes.Arabic_NameRequired)
                .Length(0, PropertiesLengthFields.NameMaxLength250).WithMessage(RecruitmentCommonRes.AnswerDescriptionExceededMaxLength);
        }
    }
}
