/*
 * One section row of a competency element. Unlike the level and position rows, it has no
 * IsSelected flag.
 */
namespace Models.PMS.PerformanceSystem
{
    public class CompetencyElementSectionDto
    {
        public int? CompetencyElementSectionCode { get; set; }
        public int? CompetencyElementCode { get; set; }
        public string SectionCode { get; set; }
        public string? SectionName { get; set; }
    }
}
