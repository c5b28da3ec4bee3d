/*
 * Entity recording the hiring outcome of one job application: result flag, optional rejection
 * reason, dates, branch, note and creator, with required files attached through
 * HirinigRequiredFiles rows.
 */
namespace DAL.Recruitment.Entities;

public class HirinigDetails
{
    public int HirinigDetailCode { get; set; }

    public int ApplyForJobCode { get; set; }

    public bool HireResult { get; set; }

    public int? RejectHiringCode { get; set; }

    public DateTime HirinigDate { get; set; }

    public string HirinigDateHijri { get; set; }

    public int? BranchId { get; set; }

    public string Note { get; set; }

    public int CreatedBy { get; set; }

    public virtual ApplyForJob ApplyForJobNavigation { get; set; }

    public virtual ReasonsRejectHiring ReasonsRejectHiringNavigation { get; set; }

    public virtual ICollection<HirinigRequiredFiles> HirinigRequiredFiles { get; set; }
}
