/*
 * Flat grid row for one employee's sub-evaluation, combining the names and codes of employee,
 * department, period and sub-evaluation with a KPI percentage and display data.
 */
namespace Models.PMS.PerformanceSystem;

public class AppEmployeeEvaluationGridDto
{
    public int EmployeeCode { get; set; }
    public int AppraisalEmployeeSubEvaluationCode { get; set; }
    public string EmployeeName { get; set; }
    /// <summary>
    /// Unlike the other codes, DepartmentCode is a string.
    /// </summary>
    public string DepartmentCode { get; set; }
    public string DepartmentName { get; set; }
    public string PositionName { get; set; }
    public string PeriodName { get; set; }
    public int PeriodCode { get; set; }
    public string SubEvaluationName { get; set; }
    public int SubEvaluationCode { get; set; }
    public int AppraisalSettingDetailCode { get; set; }
    public decimal KPIPercentage { get; set; }
    /// <summary>
    /// This is a nullable bool, so it can also be unset.
    /// </summary>
    public bool? Sex { get; set; }
    public string UserImage { get; set; }
    /// <summary>
    /// EvaluationType and CompetencyCategoryType are bytes, so each holds a value from 0 to 255.
    /// </summary>
    public byte EvaluationType { get; set; }
    public byte CompetencyCategoryType { get; set; }
    public bool IsEvaluationBefore { get; set; }
}
