/*
 * Row shape for the objective approval grid, with codes, display names, weight and target for each
 * goal setting detail.
 */
namespace Models.PMS.PerformanceSystem;
public record ApproveAppraisalObjectiveGridDto
{
    public int AppraisalGoalObjectiveCode { get; set; }
    public int AppraisalGoalSettingDetailCode { get; set; }
    public string EvaluationName { get; set; }
    public string CompanyGoalName { get; set; }
    public string GoalTypeName { get; set; }
    public string MeasureToolName { get; set; }
    public float Weight { get; set; }
    public float Target { get; set; }
    /// <summary>
    /// CanApprove gives each row its own approval flag rather than one for the whole grid.
    /// </summary>
    public bool CanApprove { get; set; }
}
