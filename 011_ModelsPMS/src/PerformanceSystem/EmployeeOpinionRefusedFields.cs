/*
 * Holds only string values in English and AR pairs, including the year and period bounds, which
 * are kept as text rather than as numbers or dates.
 */
namespace Models.PMS.PerformanceSystem;


public class EmployeeOpinionRefusedFields 
{
    public string? EvaluationName { get; set; }
    public string? EvaluationNameAR { get; set; }
    public string? PYear { get; set; }
    public string? EmployeeName { get; set; }
    public string? EmployeeNameAR { get; set; }
    public string? PeriodName { get; set; }
    public string? PeriodNameAR { get; set; }
    public string? PeriodFrom { get; set; }
    public string? PeriodTo { get; set; }
    public string? SubEvaluationName { get; set; }
    public string? SubEvaluationNameAR { get; set; }
}
