/*
 * Holds the code and the English and Arabic names that the derived competency element records
 * inherit.
 */
namespace Models.PMS.PerformanceSystem
{
    public record CompetencyElementBaseDto
    {
        public int CompetencyElementCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
    }
}
