/*
 * Holds employee opinion data. The grid record gives one row per approval, with its evaluation,
 * year, assignment, period and employee. The detail class gives one evaluated element with its
 * competency type, settings codes and numeric result.
 */
namespace Models.PMS.PerformanceSystem;

/// <summary>
/// for grid
/// </summary>
public record EmployeeOpinionGridDto
{
    public int CompetencyApprovalCode { get; set; }
    public string? EvaluationName { get; set; }
    public int Year { get; set; }
    public string? SubEvaluationName { get; set; }
    public int SubEvaluationCode { get; set; }
    public string? AppraisalSettingPeriodName { get; set; }
    public int AppraisalSettingPeriodCode { get; set; }
    public int EmployeeCode { get; set; }
    public string EmployeeName { get; set; }

    /// <summary>
    /// A count of evaluators that have submitted, kept beside each row so the grid does not need to
    /// count them.
    /// </summary>
    public int CountEvaluatorSubmited { get; set; }
}

/// <summary>
/// One row per evaluated competency element, under the competency and type names it belongs to.
/// </summary>
public class EmpOpinionCompetencyEvaluationDetailDto
{
    /// <summary>
    /// بنقله على ال list setting
    /// </summary>
    public int CompetencySettingCode { get; set; }
    /// <summary>
    /// Core/Leadership/Functional
    /// </summary>
    public string? CompetencyTypeName { get; set; }
    /// <summary>
    /// بنقله على ال list setting
    /// </summary>
    public int CompetencyTypeSettingCode { get; set; }
    public string? CompetencyName { get; set; }
    public int CompetencyElementEvaluationCode { get; set; }
    public string? ElementName { get; set; }
    /// <summary>
    /// A double, so results can be fractional, such as 3.75.
    /// </summary>
    public double Result { get; set; }
}
