/*
 * Detail view of a KPI element. It extends the shared base record with both descriptions, the
 * calculation method, the measure tool, the reference-request flag, the linked user types and
 * department names.
 */
using System.Linq.Expressions;
using SharedKernel.Global.Dto;
using System.Collections.Generic;
using SharedKernel.PMS;


namespace Models.PMS.PerformanceSystem;
public record KPIElementByIdDto : KPIElementBaseDto
{
    public bool ISEnableReferenceRequest { get; set; } = false;
    public int CalculationMethodCode { get; set; }
    public string? DescriptionAr { get; set; }
    public string? DescriptionEn { get; set; }
    public virtual ICollection<KPIElementUserTypeDto>? KPIElementUserType { get; set; }
    public virtual List<string>? ListDepartments { get; set; }
    public int MeasureToolCode { get; set; }
}
