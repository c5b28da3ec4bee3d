/*
 * Extends the shared weight and period fields with employee and sub-evaluation codes.
 */
namespace Models.PMS.PerformanceSystem;

public class AppraisalEmployeeKPIAddDto : AppraisalEmployeeKPIBaseDto
{
    public int EmployeeCode { get; set; }
    public int SubEvaluationCode { get; set; }
}
