/*
 * Link row tying one recruit job to one education status, with its own RecruitJobEducationCode
 * key.
 */
namespace DAL.Recruitment.Entities;

public class RecruitJobEducations
{
    public int RecruitJobEducationCode { get; set; }
    public int RecruitJobCode { get; set; }
    public int EducationStatusCode { get; set; }
    public virtual EducationStatus EducationStatuNavigation { get; set; }
    public virtual RecruitJob RecruitJobNavigation { get; set; }
}
