/*
 * Adds nothing to CompetencyBaseDto; it is a separate record type for grid rows.
 */
namespace Models.PMS.PerformanceSystem;

public record CompetencyGridDto : CompetencyBaseDto
{
}
