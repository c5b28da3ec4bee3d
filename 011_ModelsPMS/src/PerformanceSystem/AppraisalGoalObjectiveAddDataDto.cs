/*
 * Holds a department's code and name with company goal and goal type names.
 */
namespace Models.PMS.PerformanceSystem;

public class AppraisalGoalObjectiveAddDataDto
{
    public string DepartmentCode { get; set; }
    public string DepartmentName { get; set; }
    public string CompanyGoalName { get; set; }
    public string GoalTypeName { get; set; }
}
