/*
 * Lists an appraisal setting by code and name, with whether it was sent to the employee.
 */
namespace Models.PMS.PerformanceSystem;

public record MonitorAppraisalSettingListDto
{
    public int AppraisalSettingCode { get; set; }
    public string EvaluationName { get; set; }
    public bool IsSentToEmployee { set; get; }
}
