/*
 * Monitoring row for one KPI element under an objective detail, carrying its codes and name with
 * its weight, target and measure tool name.
 */
namespace Models.PMS.PerformanceSystem;

public class MonitorObjectiveKPIDto
{
    public int AppraisalGoalObjectiveDetailCode { get; set; }
    public int AppraisalGoalObjectiveKPICode { get; set; }
    public string KPIElementName { get; set; }
    public float Weight { get; set; }
    public float Target { get; set; }
    public string MeasureToolName { get; set; }
    public int KPIElementCode { get; set; }
}
