/*
 * Extends QuickSearchDto with optional filter codes for measure types, tools, company goals, goal
 * types, competency rules, lookups, evaluations, year and department.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem;

public class PerformanceCommonSearchDto : QuickSearchDto
{
    public int? SerchMeasureTypeCode { get; set; }
    public int? SerchMeasureToolCode { get; set; }
    public int? SerchCompanyGoalCode { get; set; }
    public int? SerchGoalTypeCode { get; set; }
    public int? SerchCompetencyRuleCode { get; set; }
    public int? SerchLookUpCode { get; set; }
    public int? SerchEvaluationCode { get; set; }
    public int? SerchPYear { get; set; }
    /// <summary>
    /// IsSent is a plain bool that defaults to false, so unlike the other filters it always has a
    /// value.
    /// </summary>
    public bool IsSent { get; set; } = false;

    public string? SerchDepartmentCode { get; set; }
}
