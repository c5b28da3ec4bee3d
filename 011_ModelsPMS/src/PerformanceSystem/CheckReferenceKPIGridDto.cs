/*
 * Row shape for an employee KPI grid that combines objective, KPI element, employee, appraisal
 * setting, period and sub-evaluation names with the KPI's target and its maximum and minimum
 * bounds.
 */
namespace Models.PMS.PerformanceSystem;
public record CheckReferenceKPIGridDto
{
    public int AppraisalEmployeeKPICode { get; set; }
    public string ObjectiveName { get; set; }
    public float ObjectiveWeight { get; set; }
    public string KPIElementName { get; set; }
    public int EmployeeCode { get; set; }
    public string EmployeeName { get; set; }
    public string AppraisalSettingName { get; set; }
    public string PeriodName { get; set; }
    public string SubEvaluationName { get; set; }
    public float Target { get; set; }
    public float Maximum { get; set; }
    public float Minimum { get; set; }
    /// <summary>
    /// Weight and Result are nullable, so a row can have no result yet, while Target, Maximum and
    /// Minimum always hold a value.
    /// </summary>
    public float? Weight { get; set; }
    public float? Result { get; set; }
}
