/*
 * Carries display names of an appraisal setting, company goal, goal type and evaluation.
 */
namespace Models.PMS.PerformanceSystem;

public class AppraisalEmployeeKPIViewDataDto
{
    public string AppraisalSettingName { get; set; }
    public string CompanyGoalName { get; set; }
    public string GoalTypeName { get; set; }
    public string EvaluationName { get; set; }
}
