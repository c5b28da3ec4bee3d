/*
 * Entity holding a single byte answer value that is linked to one question template through
 * QuestionTemplateCode.
 */
namespace DAL.Recruitment.Entities;

public class ClosedAnswer
{
    public int ClosedAnswerCode { get; set; }

    public int QuestionTemplateCode { get; set; }

    public byte AnswerValue { get; set; }

    public virtual QuestionTemplate QuestionTemplateNavigation { get; set; }

    public ClosedAnswer()
    {   
    }
}
