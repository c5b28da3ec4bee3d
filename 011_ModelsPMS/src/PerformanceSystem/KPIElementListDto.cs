/*
 * List row of a KPI element carrying its measure tool code and a single description string.
 */
using SharedKernel.Global.Dto;
using SharedKernel.PMS;
using System.Linq.Expressions;

namespace Models.PMS.PerformanceSystem;
public record KPIElementListDto : KPIElementBaseDto
{
    public int MeasureToolCode { get; set; }
    public string? Description { get; set; }
}
