/*
 * Holds the display text for one appraisal goal setting row. It has the year, English and Arabic
 * names for the company goal, goal type and measure tool, and Weight and Target as strings.
 */
namespace Models.PMS.PerformanceSystem;

public class AppraisalGoalSettingFields
{
    public new string? Name { get; set; }
    public new string? Arabic_Name { get; set; }
    public string? PYear { get; set; }
    public string? CompanyGoalName { get; set; }
    public string? GoalTypeName { get; set; }
    public string? MeasureToolName { get; set; }
    public string? CompanyGoalNameAR { get; set; }
    public string? GoalTypeNameAR { get; set; }
    public string? MeasureToolNameAR { get; set; }
    public string? Weight { get; set; }
    public string? Target { get; set; }

}
