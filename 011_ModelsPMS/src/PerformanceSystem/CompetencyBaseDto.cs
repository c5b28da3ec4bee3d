/*
 * Code and names shared by the derived competency grid, list and by-id records.
 */
namespace Models.PMS.PerformanceSystem;

public record CompetencyBaseDto
{
    public int? CompetencyCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
}
