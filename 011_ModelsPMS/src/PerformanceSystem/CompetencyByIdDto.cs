/*
 * Adds both descriptions and integer competency type codes to the base record.
 */
namespace Models.PMS.PerformanceSystem;

public record CompetencyByIdDto : CompetencyBaseDto
{
    public string DescriptionAr { get; set; }
    public string DescriptionEn { get; set; }

    public List<int> CompetencyTypes { get; set; }
}
