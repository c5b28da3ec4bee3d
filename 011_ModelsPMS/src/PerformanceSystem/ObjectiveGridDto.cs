/*
 * Objective row for grids, adding the measure tool's display name to the base fields.
 */
namespace Models.PMS.PerformanceSystem;

public record ObjectiveGridDto:ObjectiveBaseDto
{
    public string MeasureToolName { get; set; }
}
