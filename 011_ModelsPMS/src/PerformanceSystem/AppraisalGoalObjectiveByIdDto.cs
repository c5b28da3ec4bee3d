/*
 * Read model of one goal objective by its code, with setting detail, department, display names and
 * its full list of detail lines.
 */
using System.Collections.Generic;

namespace Models.PMS.PerformanceSystem;

/// <summary>
/// As a record, equality compares property values, but the details list is compared by reference.
/// </summary>
public record AppraisalGoalObjectiveByIdDto
{
    public int AppraisalGoalObjectiveCode { get; set; }
    public int AppraisalGoalSettingDetailCode { get; set; }
    public string DepartmentCode { get; set; }
    public string DepartmentName { get; set; }
    public string CompanyGoalName { get; set; }
    public string GoalTypeName { get; set; }
    public virtual List<AppraisalGoalObjectiveDetailDto> AppraisalGoalObjectiveDetails { get; set; }
}
