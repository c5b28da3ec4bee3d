/*
 * Entity for one multiple-choice option of a question template, with English and Arabic
 * descriptions and an IsTrue flag.
 */
namespace DAL.Recruitment.Entities;

public class MultiChoiceAnswer
{
    public int MultiChoiceAnswerCode { get; set; }

    public int QuestionTemplateCode { get; set; }

    public string AnswerDescription { get; set; }

    public bool IsTrue { get; set; }

    public string AnswerDescription_Arabic { get; set; }

    public virtual QuestionTemplate QuestionTemplateNavigation { get; set; }
}
