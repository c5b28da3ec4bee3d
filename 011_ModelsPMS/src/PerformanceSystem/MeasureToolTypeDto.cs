/*
 * Carries a measure type's code with its English and Arabic names.
 */
namespace Models.PMS.PerformanceSystem;

public class MeasureToolTypeDto
{
    public int MeasureTypeCode { get; set; }
    public string Name { get; set; } = default!;
    public string Arabic_Name { get; set; } = default!;

}
