/*
 * Shared shape for objective records: code, English and Arabic names, and descriptions in both
 * languages.
 */
namespace Models.PMS.PerformanceSystem;

public record ObjectiveBaseDto
{
    public int ObjectiveCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public string DescriptionAr { get; set; }
    public string DescriptionEn { get; set; }
    
}
