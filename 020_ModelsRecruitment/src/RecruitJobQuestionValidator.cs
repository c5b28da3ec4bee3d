/*
 * Requires QuestionGrade to be above 1: a grade of 1 fails and a grade of 2 passes.
 */
using FluentValidation;
using Models.Recruitment.Resource;

namespace Models.Recruitment
{
    public class RecruitJobQuestionValidator : AbstractValidator<RecruitJobQuestionDto>
    {
        public RecruitJobQuestionValidator()
        {
            RuleFor(x => x.QuestionGrade).GreaterThan(1);
        }
    }
}
