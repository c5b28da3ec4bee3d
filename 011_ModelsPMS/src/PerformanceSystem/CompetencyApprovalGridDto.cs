/*
 * Read-only row for a competency approval grid, holding evaluation, period and employee names,
 * status and approval bytes, and a count of evaluators who have submitted.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem;

public record class CompetencyApprovalGridDto
{
    public int CompetencyApprovalCode { get; set; }

    public int CompetencyApprovalSignCode { get; set; }

    public string EvaluationName { get; set; }

    public int Year { get; set; }

    public string SubEvaluationName { get; set; }

    public string AppraisalSettingPeriodName { get; set; }

    public byte Status { get; set; }

    public byte Approved { get; set; }

    public int EmployeeCode { get; set; }

    public string EmployeeName { get; set; }

    public int CountEvaluatorSubmited { get; set; }
}
