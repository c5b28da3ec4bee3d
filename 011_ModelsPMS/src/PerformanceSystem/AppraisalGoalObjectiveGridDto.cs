/*
 * Grid row for a goal objective that joins evaluation, goal, measure tool and department names
 * with weight and target and with flags for sending, forwarding, approval and allowed actions.
 */
namespace Models.PMS.PerformanceSystem;

public record AppraisalGoalObjectiveGridDto
{
    /// <summary>
    /// Nullable, so a row can be listed with no objective code.
    /// </summary>
    public int? AppraisalGoalObjectiveCode { get; set; }
    public int AppraisalGoalSettingDetailCode { get; set; }
    public string EvaluationName { get; set; }
    public string CompanyGoalName { get; set; }
    public string GoalTypeName { get; set; }
    public string MeasureToolName { get; set; }
    public string DepartmentCode { get; set; }
    public string DepartmentName { get; set; }
    public float Weight { get; set; }
    public float Target { get; set; }
    public bool IsSent { get; set; }
    /// <summary>
    /// Nullable byte, so a row may carry no forward status.
    /// </summary>
    public byte? ForwardStatus { get; set; }
    public bool HaveAnyDetailApprovedBacked { get; set; }
    public bool CanForward { get; set; }
    public bool CanEdit { get; set; }
    public bool IsDelegator { get; set; }
}
