/*
 * Base competency fields plus DescriptionAr and DescriptionEn for list results.
 */
namespace Models.PMS.PerformanceSystem;

public record CompetencyListDto : CompetencyBaseDto
{
    public string DescriptionAr { get; set; }
    public string DescriptionEn { get; set; }
}
