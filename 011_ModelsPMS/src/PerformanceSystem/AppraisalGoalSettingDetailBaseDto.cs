/*
 * Shared goal-setting detail fields: company goal, goal type, measure tool, weight and target. The
 * add form adds nothing to them.
 */
namespace Models.PMS.PerformanceSystem;
public class AppraisalGoalSettingDetailBaseDto
{
    public int CompanyGoalCode { get; set; }
    public int GoalTypeCode { get; set; }
    public int MeasureToolCode { get; set; }
    public float Weight { get; set; }
    public float Target { get; set; }
}

/// <summary>
/// Adds a nullable detail code and the parent setting code, the same as the edit DTO.
/// </summary>
public class AppraisalGoalSettingDetailDto : AppraisalGoalSettingDetailBaseDto
{
    public int? AppraisalGoalSettingDetailCode { get; set; }
    public int AppraisalGoalSettingCode { get; set; }
}

public class AppraisalGoalSettingDetailAddDto : AppraisalGoalSettingDetailBaseDto
{
}

public class AppraisalGoalSettingDetailEditDto : AppraisalGoalSettingDetailBaseDto
{
    public int? AppraisalGoalSettingDetailCode { get; set; }
    public int AppraisalGoalSettingCode { get; set; }
}
