/*
 * Shares the base period fields and adds employee and position names plus a selection flag.
 */
namespace Models.PMS.PerformanceSystem;

public class AppraisalEmployeeKPIDto : AppraisalEmployeeKPIBaseDto
{
    public int EmployeeCode { get; set; }
    public string EmployeeName { get; set; }
    public string PositionName { get; set; }
    public bool IsSelected { get; set; }
}
