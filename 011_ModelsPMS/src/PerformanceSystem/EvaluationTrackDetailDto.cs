/*
 * Describes one numbered step of an evaluation track, with optional codes, a user type and a KPI
 * element reference.
 */
namespace Models.PMS.PerformanceSystem;

    public class EvaluationTrackDetailDto
    {
    public int? EvaluationTrackDetailCode { get; set; }

    public int? EvaluationTrackCode { get; set; }

    public int UserTypeCode { get; set; }

    public int StepNumber { get; set; }
    public virtual KPIElementDto KPIElements { get; set; }

}
