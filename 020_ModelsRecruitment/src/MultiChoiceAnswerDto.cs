/*
 * Represents one answer option of a multiple-choice question, with English and Arabic text and an
 * IsTrue flag. MultiChoiceAnswerValidator requires both texts and holds each within a shared
 * maximum length.
 */
using FluentValidation;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment;

namespace Models.Recruitment;
public class MultiChoiceAnswerDto
{
    public int? MultiChoiceAnswerCode { get; set; }

    public string AnswerDescription { get; set; }
    public bool IsTrue { get; set; }
    public string AnswerDescription_Arabic { get; set; }
    public int QuestionTemplateCode { get; set; }
}
public class MultiChoiceAnswerValidator : AbstractValidator<MultiChoiceAnswerDto>
{
    public MultiChoiceAnswerValidator()
    {
        // A missing answer text reports the generic NameRequired message. The limit comes from
        // PropertiesLengthFields, so changing that constant changes this check.
        RuleFor(x => x.AnswerDescription).NotEmpty().NotNull().WithMessage(RecruitmentCommonRes.NameRequired)
            .Length(0, PropertiesLengthFields.NameMaxLength250).WithMessage(RecruitmentCommonRes.AnswerDescriptionExceededMaxLength);

        RuleFor(x => x.AnswerDescription_Arabic).NotEmpty().NotNull().WithMessage(RecruitmentCommonRes.Arabic_NameRequired)
            .Length(0, PropertiesLengthFields.NameMaxLength250).WithMessage(RecruitmentCommonRes.AnswerDescriptionExceededMaxLength);
    }
}
