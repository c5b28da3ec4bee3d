namespace Models.PMS.PerformanceSystem;

/// <summary>
/// Grid row record with evaluation, goal, goal type and department names, setting and objective
/// codes, and verify, submit and submitted flags; as a record it compares by value.
/// </summary>
public record AppraisalEmployeeKPIGridDto
{
    public string EvaluationName { get; set; }
    public string CompanyGoalName { get; set; }
    public string GoalTypeName { get; set; }
    public string DepartmentCode { get; set; }
    public string DepartmentName { get; set; }

    public int AppraisalSettingCode { get; set; }
    public string AppraisalSettingName { get; set; }
    
    public int AppraisalGoalObjectiveCode { get; set; }

    public bool CanVerify { get; set; }
    public bool CanSubmit { get; set; }
    public bool IsSubmited { get; set; }
}
