/*
 * Record pairing a sub-evaluation code and name with its period count.
 */
namespace Models.PMS.PerformanceSystem;

public record AppraisalSubEvaluationListDto
{
    public int SubEvaluationCode { get; set; }
    public int PeriodCount { get; set; }
    public string SubEvaluationName { get; set; }
}
