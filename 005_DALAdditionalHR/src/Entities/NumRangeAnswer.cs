/*
 * Entity giving a numeric range for a question template; either bound may be null.
 */
namespace DAL.AdditionalHR.Entities;

public class NumRangeAnswer
{
    public int NumRangeAnswerCode { get; set; }

    public int QuestionTemplateCode { get; set; }

    public int? FromNumber { get; set; }

    public int? ToNumber { get; set; }

    public virtual QuestionTemplate QuestionTemplateNavigation { get; set; } = null!;
}
