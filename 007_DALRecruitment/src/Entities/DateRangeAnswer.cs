/*
 * Entity storing a FromDate to ToDate answer range for one question template through
 * QuestionTemplateCode.
 */
namespace DAL.Recruitment.Entities;

public class DateRangeAnswer
{
    public int DateRangeAnswerCode { get; set; }

    public int QuestionTemplateCode { get; set; }

    public DateTime FromDate { get; set; }

    public DateTime ToDate { get; set; }

    public virtual QuestionTemplate QuestionTemplateNavigation { get; set; }
}
