/*
 * Entity holding a required from-date and to-date range as the answer setting of a question
 * template.
 */
namespace DAL.AdditionalHR.Entities;

public class DateRangeAnswer
{
    public int DateRangeAnswerCode { get; set; }

    public int QuestionTemplateCode { get; set; }

    public DateTime FromDate { get; set; }

    public DateTime ToDate { get; set; }

    public virtual QuestionTemplate QuestionTemplateNavigation { get; set; } = null!;
}
