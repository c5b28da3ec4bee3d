/*
 * Entity for one option of a multiple-choice question template, with English and Arabic
 * descriptions and an IsTrue flag on the option.
 */
namespace DAL.AdditionalHR.Entities;

public class MultiChoiceAnswer
{
    public int MultiChoiceAnswerCode { get; set; }

    public int QuestionTemplateCode { get; set; }

    public string AnswerDescription { get; set; } = null!;

    public bool IsTrue { get; set; }

    public string AnswerDescription_Arabic { get; set; } = null!;

    public virtual QuestionTemplate QuestionTemplateNavigation { get; set; } = null!;
}
