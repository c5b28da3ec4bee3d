/*
 * Gathers the names shown before an employee opinion is prepared, with the list of evaluators as
 * shared security user records.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem;
public class EmployeeOpinionPrepareDto
{
    /// <summary>
    /// evaluation name
    /// </summary>
    public string? EvaluationName { get; set; }
    /// <summary>
    /// assignment
    /// </summary>
    public string? SubEvaluationName { get; set; }
    public string? PeriodName { get; set; }
    /// <summary>
    /// Null and empty are both possible here, so a consumer must check for both.
    /// </summary>
    public List<SecurityUserDto>? ListEvaluators { get; set; }
}
