/*
 * One reference contact of a candidate; every field other than the two codes is optional: name,
 * phone, job description and email.
 */
namespace DAL.Recruitment.Entities;

public class RecruitEmployeeReference
{
    public int RecruitEmployeeReferenceCode { get; set; }
    public int RecruitEmployeeCode { get; set; }
    public string? ReferenceName { get; set; }
    public string? PhoneNumber { get; set; }
    public string? JobDescription { get; set; }
    public string? Email { get; set; }
    public virtual RecruitEmployee RecruitEmployeeNavigation { get; set; }
}
