/*
 * Link row tying one recruit job to one country, each by its integer code.
 */
namespace DAL.Recruitment.Entities;

public class RecruitJobCountry
{
    public int RecruitJobCountryCode { get; set; }
    public int RecruitJobCode { get; set; }
    public int CountryCode { get; set; }
    public virtual Country CountryNavigation { get; set; }
    public virtual RecruitJob RecruitJobNavigation { get; set; }
}
