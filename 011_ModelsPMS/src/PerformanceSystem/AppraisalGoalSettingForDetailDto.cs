/*
 * Value equality of this record compares the detail list by reference.
 */
using System.Collections.Generic;

namespace Models.PMS.PerformanceSystem;
public record AppraisalGoalSettingForDetailDto
{
    public int AppraisalGoalSettingCode { get; set; }
    public string EvaluationName { get; set; }
    public virtual List<AppraisalGoalSettingDetailForDetailDto> AppraisalGoalSettingDetails { get; set; }
}
