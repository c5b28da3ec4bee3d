/*
 * Holds an optional numeric lower and upper bound tied to one question template by its code.
 */
namespace DAL.Recruitment.Entities;

public class NumRangeAnswer
{
    public int NumRangeAnswerCode { get; set; }
    public int QuestionTemplateCode { get; set; }
    public int? FromNumber { get; set; }
    public int? ToNumber { get; set; }

    public virtual QuestionTemplate QuestionTemplateNavigation { get; set; }
}
