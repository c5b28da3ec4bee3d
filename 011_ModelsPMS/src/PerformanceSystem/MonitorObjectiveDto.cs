/*
 * Monitoring row for one objective detail, linking it to its objective and showing the evaluation
 * and measure tool names with weight and target.
 */
namespace Models.PMS.PerformanceSystem;

public  class MonitorObjectiveDto
{
    public int AppraisalGoalObjectiveDetailCode { set; get; }
    public int AppraisalGoalObjectiveCode { set; get; }
    public string ObjectiveName { set; get; }
    public string EvaluationName { set; get; }
    public string MeasureToolName { set; get; }
    public float Weight { set; get; }
    public float Target { set; get; }
    /// <summary>
    /// Nullable, so a row can have no approval status at all.
    /// </summary>
    public byte? ApproveStatus{ set; get; }
}
