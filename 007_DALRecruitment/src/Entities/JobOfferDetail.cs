/*
 * Entity storing the value of one job offer parameter for one job offer, with two value strings
 * and a separate English value.
 */
namespace DAL.Recruitment.Entities;

public class JobOfferDetail
{
    public int JobOfferDetailCode { get; set; }

    public int JobOfferCode { get; set; }

    public int JobOfferParameterCode { get; set; }

    public string ParameterValue { get; set; }

    public string ParameterValue2 { get; set; }

    public string ParameterValueEn { get; set; }

    public virtual JobOffer Rec_JobOfferNavigation { get; set; }

    public virtual JobOfferParameter JobOfferParameterNavigation { get; set; }
}
