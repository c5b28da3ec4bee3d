/*
 * Add and edit requests for a goal setting, each carrying audit data and a list of detail lines.
 * Only the edit form carries the setting's own code.
 */
using System.Collections.Generic;
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem;
public class AppraisalGoalSettingAddDto
{
    public int AppraisalSettingCode { get; set; }
    public virtual CreateModifyDto Audit { get; set; }
    public virtual List<AppraisalGoalSettingDetailAddDto> AppraisalGoalSettingDetails { get; set; }
}

public class AppraisalGoalSettingEditDto
{
    public int AppraisalGoalSettingCode { get; set; }
    public int AppraisalSettingCode { get; set; }
    public virtual CreateModifyDto Audit { get; set; }
    public virtual List<AppraisalGoalSettingDetailEditDto> AppraisalGoalSettingDetails { get; set; }
}
