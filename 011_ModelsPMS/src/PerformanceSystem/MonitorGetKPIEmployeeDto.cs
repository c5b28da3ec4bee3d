/*
 * Describes an employee's KPI row: the employee's code, name and position, plus weight, target,
 * maximum and minimum as floats.
 */
namespace Models.PMS.PerformanceSystem;

public  class MonitorGetKPIEmployeeDto
{
    public int EmployeeCode { set; get; }
    public string EmployeeName { set; get; }
    public string PositionName { set; get; }
    public float Weight { get; set; }
    public float Target { get; set; }
    public float Maximum { get; set; }
    public float Minimum { get; set; }
}
