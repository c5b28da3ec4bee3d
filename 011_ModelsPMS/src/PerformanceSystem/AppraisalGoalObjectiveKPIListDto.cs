/*
 * Lists goal-objective KPIs with detail and objective codes, measure tool name and unit sign,
 * names and descriptions in two languages, and a total target.
 */
namespace Models.PMS.PerformanceSystem;

public class AppraisalGoalObjectiveKPIListDto
{
    public int AppraisalGoalObjectiveKPICode { get; set; }
    public int AppraisalGoalObjectiveDetailCode { get; set; }
    public int AppraisalGoalObjectiveCode { get; set; }
    public string MeasureToolName { get; set; }
    public string MeasureToolUnitSign { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public string DescriptionAr { get; set; }
    public string DescriptionEn { get; set; }
    public string ObjectiveName { get; set; }
    /// <summary>
    /// Non-nullable, unlike the base period targets, so an unset total reads as zero.
    /// </summary>
    public float TotalTarget { get; set; }
    public int KPIElementCode { get; set; }
}
