/*
 * Links a candidate to a position by its string code, with an IsAppliedForJob flag on the link.
 */
namespace DAL.Recruitment.Entities;

public class RecruitEmployeeUndeclaredPosition
{
    public int RecruitEmployeeUndeclaredPositionCode { get; set; }
    public int RecruitEmployeeCode { get; set; }
    public string PositionCode { get; set; }
    public bool IsAppliedForJob { get; set; }
	public virtual Position PositionNavigation { get; set; }
	public virtual RecruitEmployee RecruitEmployeeNavigation { get; set; }
}
