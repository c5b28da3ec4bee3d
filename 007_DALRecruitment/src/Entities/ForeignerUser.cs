/*
 * Account entity for an external applicant, holding login, contact and profile fields plus consent
 * and status flags, and owning their job answers, applications, offers, audit actions, applying
 * stages and recruit employee records.
 */
namespace DAL.Recruitment.Entities;

public class ForeignerUser
{
    public int ForeignerUserCode { get; set; }

    public string UserName { get; set; }

    public string Password { get; set; }

    public string Email { get; set; }

    public bool IsActive { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public string PersonalPhoto { get; set; }

    public string PhoneNumber { get; set; }

    public bool ApproveTermsAndConditions { get; set; }
    public bool IsOffline { get; set; }
    /// <summary>
    /// Initialised to false, so a new instance starts with this flag off unless it is set
    /// explicitly.
    /// </summary>
    public bool IsFromWFRequest { get; set; } = false;



    public virtual ICollection<RecruitJobAnswer> RecruitJobAnswers { get; set; }

    public virtual ICollection<ApplyForJob> ApplyForJobs { get; set; }

    public virtual ICollection<JobOffer> JobOffers { get; set; }

    public virtual ICollection<ForeignerAuditAction> ForeignerAuditActions { get; set; }

    public virtual ICollection<JobApplyingStages> JobApplyingStages { get; set; }

    public virtual ICollection<RecruitEmployee> RecruitEmployees { get; set; }
}
