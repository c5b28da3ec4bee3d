/*
 * Shared fields for the company goal read records; here the code is a non-nullable int.
 */
namespace Models.PMS.PerformanceSystem;

public record class CompanyGoalBaseDto
{
    public int CompanyGoalCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public string DescriptionAr { get; set; }
    public string DescriptionEn { get; set; }
}
