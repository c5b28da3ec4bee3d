/*
 * One row of an employee's KPI weight check: the employee and position, one sub-evaluation KPI
 * element with its name and description, and that element's weight beside a total weight.
 */
namespace Models.PMS.PerformanceSystem;

public class AppraisalEmployeeSubVerifyKPIWeightDto
{
    public int EmployeeCode { get; set; }
    public string EmployeeName { get; set; } //ชื่อพนักงาน
    public string PositionName { get; set; } //ชื่อ ตำแหน่ง
    public float? TotalWeight { get; set; }
    public int AppraisalEmployeeKPICode { get; set; }
    public int AppraisalEmployeeSubEvaluationCode { get; set; }
    public string SubEvaluationName { get; set; }
    public string KPIElementName { get; set; }
    public string KPIElementDescription { get; set; }
    public float? Weight { get; set; }
}
