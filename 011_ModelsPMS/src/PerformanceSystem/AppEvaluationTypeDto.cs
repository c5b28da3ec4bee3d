/*
 * Describes one evaluation type with a code, two names and an active flag.
 */
namespace Models.PMS.PerformanceSystem;

public class AppEvaluationTypeDto
{
    public int EvaluationTypeCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public bool IsActive { get; set; }
}
