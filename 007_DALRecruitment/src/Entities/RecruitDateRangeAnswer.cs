/*
 * Stores a from-date and a to-date for one recruit job question; both are non-nullable DateTime
 * values.
 */
namespace DAL.Recruitment.Entities;

public class RecruitDateRangeAnswer
{
    public int RecruitDateRangeAnswerCode { get; set; }
    public int RecruitJobQuestionCode { get; set; }
    public DateTime FromDate { get; set; }
    public DateTime ToDate { get; set; }
    public virtual RecruitJobQuestion RecruitJobQuestionNavigation { get; set; }
}
