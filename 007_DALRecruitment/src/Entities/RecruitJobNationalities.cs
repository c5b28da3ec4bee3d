/*
 * Link row tying one recruit job to one nationality; NationalityCode is a byte, the same as on
 * RecruitEmployee.
 */
namespace DAL.Recruitment.Entities;

public class RecruitJobNationalities
{
    public int RecruitJobNationalityCode { get; set; }
    public int RecruitJobCode { get; set; }
    public byte NationalityCode { get; set; }
    public virtual Nationality NationalityNavigation { get; set; }
    public virtual RecruitJob RecruitJobNavigation { get; set; }
}
