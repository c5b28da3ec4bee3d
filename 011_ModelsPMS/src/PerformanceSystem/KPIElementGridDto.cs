/*
 * Grid row that adds the measure tool's display name to the shared KPI element base.
 */
using SharedKernel.Global.Dto;
using SharedKernel.PMS;
using System.Linq.Expressions;

namespace Models.PMS.PerformanceSystem;
public record KPIElementGridDto : KPIElementBaseDto
{
    public string MeasureToolName { get; set; }
}
