/*
 * Registers no rules, so validating a RecruitJobDto with it reports no failures.
 */
using FluentValidation;

namespace Models.Recruitment
{
    public class RecruitJobValidator : AbstractValidator<RecruitJobDto>
    {
        public RecruitJobValidator()
        {
        }
    }
}
