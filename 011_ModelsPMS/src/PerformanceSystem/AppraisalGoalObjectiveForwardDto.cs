/*
 * Request to forward a goal-setting detail for a department to another user, with audit data.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem;
public class AppraisalGoalObjectiveForwardDto
{
    public int AppraisalGoalSettingDetailCode { get; set; }
    public string DepartmentCode { get; set; }
    public int ForwardToUserId { get; set; }
    public virtual CreateModifyDto Audit { get; set; }
}
