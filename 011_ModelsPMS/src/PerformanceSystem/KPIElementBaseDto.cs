/*
 * Base record for KPI elements, holding a code and two names.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem;
public record KPIElementBaseDto
{
    public int KPIElementCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
}
