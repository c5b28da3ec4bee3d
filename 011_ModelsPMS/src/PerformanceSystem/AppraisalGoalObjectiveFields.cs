/*
 * Holds display text for a goal objective, with English names and names ending in AR; Weight and
 * Target are stored here as strings.
 */
namespace Models.PMS.PerformanceSystem;
public class AppraisalGoalObjectiveFields
{
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public string CompanyGoalName { get; set; }
    public string CompanyGoalNameAR { get; set; }
    public string GoalTypeName { get; set; }
    public string GoalTypeNameAR { get; set; }
    public string MeasureToolName { get; set; }
    public string MeasureToolNameAR { get; set; }
    public string Weight { get; set; }
    public string Target { get; set; }
}
