/*
 * Read-side view of a goal-setting detail, with names shown in place of the goal, type and tool
 * codes.
 */
namespace Models.PMS.PerformanceSystem;
public class AppraisalGoalSettingDetailForDetailDto
{
    public int AppraisalGoalSettingDetailCode { get; set; }
    public int AppraisalGoalSettingCode { get; set; }
    public string CompanyGoalName { get; set; }
    public string GoalTypeName { get; set; }
    public string MeasureToolName { get; set; }
    public float Weight { get; set; }
    public float Target { get; set; }
}
