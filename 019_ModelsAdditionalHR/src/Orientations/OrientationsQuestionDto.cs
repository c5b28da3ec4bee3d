/*
 * Carries an orientation question built from a question template, with its grade held both as a
 * nullable number and as a string, plus selection and disabled flags. The validator that follows
 * checks only the numeric grade.
 */
using Models.AdditionalHR.Orientations.Resource;
using SharedKernel.AdditionalHR.Dtos;
using FluentValidation;
using SharedKernel.Global.Dto;

namespace Models.AdditionalHR.Orientations;

public class OrientationsQuestionDto
{
    public int OrientationQuestionCode { get; set; }
    public int QuestionTemplateCode { get; set; }
    public int OrientationCode { get; set; }
    public int FileCode { get; set; }
    public string? QuestionTypeName { get; set; }
    public int QuestionKind { get; set; }
    public string? QuestionDescription { get; set; }
    public string? QuestionGradeString { get; set; }
    public bool IsSelected { get; set; }
    public bool IsDisabled { get; set; }
    public int QuestionTypeCode { get; set; }
    public int? QuestionGrade { get; set; }
    public QuestionTemplateDtoAdditionalHR? QuestionTemplate { get; set; }
    public string? QuestionAnswer { get; set; }
    public string? OrientationName { get; set; }
}

public class OrientationsQuestionValidator : AbstractValidator<OrientationsQuestionDto>
{
    public OrientationsQuestionValidator()
    {
        // A null grade skips the check entirely. Otherwise any value from 1 to 255 passes, while 0
        // or 256 reports the QuestionGradeRange message.
        RuleFor(x => x.QuestionGrade)
            .InclusiveBetween(1, 255)
                .When(x => x.QuestionGrade != null)
                .WithMessage(OrientationRes.QuestionGradeRange);
    }
}
