/*
 * Holds the same string fields as the refused set, plus the evaluator's name in both languages.
 * Every value, including the year and period bounds, is text.
 */
namespace Models.PMS.PerformanceSystem;

public class EmployeeOpinionSendFields
{
    public string? EvaluationName { get; set; }
    public string? EvaluationNameAR { get; set; }
    public string? PYear { get; set; }
    public string? EmployeeName { get; set; }
    public string? EmployeeNameAR { get; set; }
    public string? EvaluatorName { get; set; }
    public string? EvaluatorNameAR { get; set; }
    public string? PeriodName { get; set; }
    public string? PeriodNameAR { get; set; }
    public string? PeriodFrom { get; set; }
    public string? PeriodTo { get; set; }
    public string? SubEvaluationName { get; set; }
    public string? SubEvaluationNameAR { get; set; }
}
