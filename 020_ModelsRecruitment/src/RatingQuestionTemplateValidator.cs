/*
 * Accepts a RatingNumber from 3 to 9 only: 2 fails GreaterThan and 10 fails LessThan. Only the
 * LessThan failure reports FromNumberRange.
 */
using FluentValidation;
using Models.Recruitment.Resource;

namespace Models.Recruitment
{
    public class RatingQuestionTemplateValidator : AbstractValidator<RatingQuestionTemplateDto>
    {
        public RatingQuestionTemplateValidator()
        {
            RuleFor(x => x.RatingNumber).GreaterThan(2).LessThan(10).WithMessage(RecruitmentCommonRes.FromNumberRange);
        }
    }
}
