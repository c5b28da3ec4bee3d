/*
 * Attaches one job offer parameter to one recruit job, with an integer StepNumber stored on the
 * link row.
 */
namespace DAL.Recruitment.Entities;

public class RecruitJobOfferParameter
{
    public int RecruitJobOfferParameterCode { get; set; }
    public int RecruitJobCode { get; set; }
    public int JobOfferParameterCode { get; set; }
    public int StepNumber { get; set; }
	public virtual RecruitJob RecruitJobNavigation { get; set; }
    public virtual JobOfferParameter JobOfferParameterNavigation { get; set; }
}
