/*
 * Shapes the data for showing one employee's evaluation: the employee's identity, a flag for a
 * closed evaluation, and KPI rows that each carry a weight, target, minimum, maximum and optional
 * result.
 */
namespace Models.PMS.PerformanceSystem;

public class AppEmployeeEvaluationGetDto
{
    public int EmployeeCode { get; set; }
    public string EmployeeName { get; set; }
    public string PositionName { get; set; }
    public bool HaveCloseEvaluation { get; set; }
    /// <summary>
    /// Nothing here initialises the list, so it stays null until it is assigned.
    /// </summary>
    public List<AppEmployeeEvaluationKPIDto> EmployeeEvaluationKPIList { get; set; }
}

public class AppEmployeeEvaluationKPIDto
{
    public int AppraisalEmployeeKPICode { get; set; }
    public int AppraisalGoalObjectiveDetailCode { get; set; }
    public string ObjectiveName { get; set; }
    public float ObjectiveWeight { get; set; }
    /// <summary>
    /// Nullable, so a row that has no result yet reads as null, not zero.
    /// </summary>
    public float? Result { get; set; }
    public float Target { get; set; }
    public float Minimum { get; set; }
    public float Maximum { get; set; }
    public string MeasureToolName { get; set; }
    public string KPIElementName { get; set; }
    public bool HaveCheckReference { get; set; }
}
