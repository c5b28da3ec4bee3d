/*
 * Detail view of a measure tool with both names and its measure type code.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem;

public record MeasureToolByIdDto
{
    public int MeasureToolCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public int MeasureTypeCode { get; set; }

}
