/*
 * A question template whose answer is a numeric range, with a validator that bounds both ends.
 */
using FluentValidation;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment;

namespace Models.Recruitment;
public class NumRangeQuestionTemplateDto : QuestionTemplateDto
{
    public int NumRangeAnswerCode { get; set; }
    public int? FromNumber { get; set; }
    public int? ToNumber { get; set; }
}
public class NumRangeQuestionTemplateValidator : AbstractValidator<NumRangeQuestionTemplateDto>
{
    public NumRangeQuestionTemplateValidator()
    {
        // Only int.MinValue and int.MaxValue themselves fail, and a null bound skips these
        // comparisons and passes.
        RuleFor(x => x.FromNumber).GreaterThan(int.MinValue).LessThan(int.MaxValue)
            .WithMessage(RecruitmentCommonRes.FromNumberRange);

        RuleFor(x => x.ToNumber).GreaterThan(int.MinValue).LessThan(int.MaxValue)
            .WithMessage(RecruitmentCommonRes.FromNumberRange);
    }
}
