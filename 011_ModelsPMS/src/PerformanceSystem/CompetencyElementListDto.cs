/*
 * Same shape as the grid record, but a separate type, so records of the two types never compare
 * equal.
 */
namespace Models.PMS.PerformanceSystem
{
    public record CompetencyElementListDto : CompetencyElementBaseDto
    {
    }
}
