/*
 * One work-experience entry of a candidate: company name, required domain and optional size, the
 * position held by string code, dates, salary figures and hotel details.
 */
namespace DAL.Recruitment.Entities;

public class RecruitEmployeeExperiance
{
    public int RecruitEmployeeExperianceCode { get; set; }
    public int RecruitEmployeeCode { get; set; }
    public string CompanyName { get; set; }
    public int CompanyDomainCode { get; set; }
    public int? CompanySizeCode { get; set; }
    public string PositionCode { get; set; }
    public bool TillNow { get; set; }
    public string? JobDescription { get; set; }
    public DateTime FromDate { get; set; }
    /// <summary>
    /// Nullable end date, alongside a required FromDate and a TillNow flag.
    /// </summary>
    public DateTime? ToDate { get; set; }
    public string JobName { get; set; }
    public bool IsHotel { get; set; }
    public string? Area { get; set; }
    public double? PreviousSalary { get; set; }
    public double? AverageServiceAllowance { get; set; }
    public int? RoomNumber { get; set; }
    /// <summary>
    /// Nullable reference to a recruit job by code only; no RecruitJob navigation is declared on
    /// this entity.
    /// </summary>
    public int? RecruitJobCode { get; set; }

    public virtual CompanyDomain CompanyDomainCodeNavigation { get; set; }
    public virtual CompanySize CompanySizeCodeNavigation { get; set; }
    public virtual Position PositionCodeNavigation { get; set; }
    public virtual RecruitEmployee RecruitEmployeeCodeNavigation { get; set; }
}
