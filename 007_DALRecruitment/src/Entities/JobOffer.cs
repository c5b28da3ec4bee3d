/*
 * Entity for a job offer sent to a foreigner user for a recruit job, holding email subject and
 * content, a send flag, a byte status, a serial number and audit columns with Hijri strings, with
 * parameter values kept in JobOfferDetail rows.
 */
namespace DAL.Recruitment.Entities;

public class JobOffer
{
    public int JobOfferCode { get; set; }

    public int RecruitJobCode { get; set; }

    public int ForeignerUserCode { get; set; }

    public string EmailSubject { get; set; }

    public string EmailContent { get; set; }

    public int? CreatedBy { get; set; }

    public DateTime? CreationDate { get; set; }

    public string CreationDateHijri { get; set; }

    public int? ModifiedBy { get; set; }

    public DateTime? ModificationDate { get; set; }

    public string ModificationDateHijri { get; set; }

    public int? SerialNumber { get; set; }

    public bool SendEmail { get; set; }

    public byte OfferStatus { get; set; }

    public virtual ForeignerUser ForeignerUserNavigation { get; set; }

    public virtual RecruitJob RecruitJobNavigation { get; set; }

    public virtual ICollection<JobOfferDetail> JobOfferDetails { get; set; }
}
