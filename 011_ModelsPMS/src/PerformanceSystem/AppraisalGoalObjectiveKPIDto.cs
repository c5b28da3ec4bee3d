/*
 * One KPI line under an objective detail; only its own KPI code is nullable.
 */
namespace Models.PMS.PerformanceSystem;
public class AppraisalGoalObjectiveKPIDto
{
    public int? AppraisalGoalObjectiveKPICode { get; set; }
    public int AppraisalGoalObjectiveDetailCode { get; set; }
    public int KPIElementCode { get; set; }
    public int MeasureToolCode { get; set; }
    public float Weight { get; set; }
    public float Target { get; set; }
}
