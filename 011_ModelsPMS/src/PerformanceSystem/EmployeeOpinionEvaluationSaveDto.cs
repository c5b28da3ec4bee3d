/*
 * Carries one opinion save, tying an approval code and element evaluation to a byte opinion and
 * comment.
 */
namespace Models.PMS.PerformanceSystem;

public class EmployeeOpinionEvaluationSaveDto
{
    public int CompetencyApprovalCode { get; set; }
    public int CompetencyElementEvaluationCode { get; set; }

    /// <summary>
    /// A byte limits the opinion to 0–255, and nothing in this file narrows it further.
    /// </summary>
    public byte Opinion { get; set; }
    public string? Comment { get; set; }
}
