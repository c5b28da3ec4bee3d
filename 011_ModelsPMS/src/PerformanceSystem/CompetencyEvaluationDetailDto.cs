/*
 * Two nested result shapes: a competency type setting with its overall average, and the
 * per-element averages listed beneath it.
 */
namespace Models.PMS.PerformanceSystem;

public class CompetencyEvaluationDetailDto
{
    public int CompetencyTypeSettingCode { get; set; }
    public string CompetencyName { get; set; }
    public double AverageResult { get; set; }

    /// <summary>
    /// Element rows, each carrying its own AverageResult.
    /// </summary>
    public List<CompetencyElementEvaluationDetailDto> CompetencyElementEvaluationList { get; set; }
}

public class CompetencyElementEvaluationDetailDto
{
    public int ElementCode { get; set; }
    public string ElementName { get; set; }
    public double AverageResult { get; set; }
}
