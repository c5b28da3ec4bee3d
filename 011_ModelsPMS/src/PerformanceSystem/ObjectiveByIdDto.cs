/*
 * Adds an objective's measure tool code and list of department codes to the base objective fields.
 */
namespace Models.PMS.PerformanceSystem;

public record  ObjectiveByIdDto:ObjectiveBaseDto
{
    public int MeasureToolCode { get; set; }
    
    public virtual List<string> ListDepartments { get; set; }
}
