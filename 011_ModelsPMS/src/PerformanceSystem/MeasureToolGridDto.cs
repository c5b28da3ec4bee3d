/*
 * Grid row of a measure tool showing its measure type by name rather than by code.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem;
public record MeasureToolGridDto
{
    public int MeasureToolCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public string MeasureTypeName { get; set; }
}
