/*
 * Entity holding one byte answer value for a question template, linked by QuestionTemplateCode.
 */
namespace DAL.AdditionalHR.Entities;

public class ClosedAnswer
{
    public int ClosedAnswerCode { get; set; }

    public int QuestionTemplateCode { get; set; }

    public byte AnswerValue { get; set; }

    public virtual QuestionTemplate QuestionTemplateNavigation { get; set; } = null!;
}
