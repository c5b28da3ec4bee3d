/*
 * Stores a byte answer value for one recruit job question, linked by RecruitJobQuestionCode.
 */
namespace DAL.Recruitment.Entities;

public class RecruitClosedAnswer
{
    public int RecruitClosedAnswerCode { get; set; }
    public int RecruitJobQuestionCode { get; set; }
    public byte AnswerValue { get; set; }
    public virtual RecruitJobQuestion RecruitJobQuestionNavigation { get; set; }
}
