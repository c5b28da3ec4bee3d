/*
 * Link row tying one question template to one position, with its own integer key.
 */
namespace DAL.Recruitment.Entities;

public class QuestionTemplatePositions
{
    public int QuestionTemplatePositionCode { get; set; }
    public string PositionCode { get; set; }
    public int QuestionTemplateCode { get; set; }
    public virtual Position PositionNavigation { get; set; }
    public virtual QuestionTemplate QuestionTemplateNavigation { get; set; }
}
