/*
 * Objective list record made of the base fields only, adding nothing of its own.
 */
namespace Models.PMS.PerformanceSystem;

public record ObjectiveListDto:ObjectiveBaseDto
{
}
