/*
 * One contact value of a candidate, typed by ContactTypeCode and flagged IsDefault; this entity
 * does not limit how many entries are marked default.
 */
namespace DAL.Recruitment.Entities;

public class RecruitEmployeeContact
{
    public int RecruitEmployeeContactCode { get; set; }
    public int RecruitEmployeeCode { get; set; }
    public int ContactTypeCode { get; set; }
    public string ContactValue { get; set; }
    public bool IsDefault { get; set; }
    public virtual ContactType ContactTypeNavigation { get; set; }
    public virtual RecruitEmployee RecruitEmployeeNavigation { get; set; }
}
