/*
 * Editable measure tool with a nullable code and optional CreateModifyDto audit data.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem;
public class MeasureToolDto
{
    public int? MeasureToolCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public int MeasureTypeCode { get; set; }
    public CreateModifyDto? Audit { get; set; }
}
