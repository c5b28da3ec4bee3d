/*
 * Links a recruit employee to a position by its string code, with an applied-for-job flag and an
 * optional RecruitJobCode.
 */
namespace Models.Recruitment
{
public class RecruitEmployeeUndeclaredPositionDto
    {
    public int? RecruitEmployeeUndeclaredPositionCode { get; set; }
    public int RecruitEmployeeCode { get; set; }
    public string PositionCode { get; set; }

    public bool IsAppliedForJob { get; set; }
    public string? PositionName { get; set; }
    public int? RecruitJobCode { get; set; }
    }
}
