/*
 * Declares FluentValidation rules for QuestionTemplateDto: both description texts must be present
 * and within the NameMaxLength250 limit, and question type and kind must be set and above zero.
 * Each WithMessage attaches only to the rule just before it, so the NotNull and GreaterThan checks
 * report the library's default messages.
 */
using FluentValidation;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment;

namespace Models.Recruitment
{
    public class QuestionTemplateValidator : AbstractValidator<QuestionTemplateDto>
    {
        public QuestionTemplateValidator()
        {
            RuleFor(x => x.QuestionDescription).NotNull().NotEmpty() .WithMessage(RecruitmentCommonRes.QuestionDescriptionRequired)
                .Length(0, PropertiesLengthFields.NameMaxLength250).WithMessage(RecruitmentCommonRes.QuestionDescriptionExceededMaxLength);
            RuleFor(x => x.QuestionDescription_Arabic).NotNull().NotEmpty() .WithMessage(RecruitmentCommonRes.NameRequired)
                .Length(0, PropertiesLengthFields.NameMaxLength250).WithMessage(RecruitmentCommonRes.MsgQuestionDescriptionExist);

            RuleFor(x => x.QuestionTypeCode).NotNull().NotEmpty()
                .WithMessage(RecruitmentCommonRes.QuestionTypeRequired).GreaterThan(0);
            RuleFor(x => x.QuestionKind).NotNull().NotEmpty()
                .WithMessage(RecruitmentCommonRes.QuestionKindRequired).GreaterThan(0);
        }
    }
}
