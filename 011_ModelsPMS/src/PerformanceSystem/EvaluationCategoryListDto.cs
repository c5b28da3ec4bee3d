/*
 * Summary row holding an evaluation type byte, its display name and a count.
 */
namespace Models.PMS.PerformanceSystem;

public class EvaluationCategoryListDto
{
    public byte EvaluationType { get; set; }
    public string EvaluationTypeName { get; set; }
    public int Count { get; set; }
}
