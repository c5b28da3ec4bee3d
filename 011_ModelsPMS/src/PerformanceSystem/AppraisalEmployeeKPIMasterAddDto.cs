/*
 * Carries one submission of per-employee KPI rows, keyed by setting, department, KPI element and
 * goal-objective codes, with audit data.
 */
using System.Collections.Generic;
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem;

public class AppraisalEmployeeKPIMasterAddDto
{
    public int AppraisalSettingCode { get; set; }
    public string DepartmentCode { get; set; }
    public int KPIElementCode { get; set; }
    public int AppraisalGoalObjectiveDetailCode { get; set; }
    public int AppraisalGoalObjectiveKPICode { get; set; }
    public virtual CreateModifyDto Audit { get; set; }
    /// <summary>
    /// Each entry holds one employee's weight and periods.
    /// </summary>
    public List<AppraisalEmployeeKPIAddDto> AppraisalEmployeeKPIList { get; set; }
}
