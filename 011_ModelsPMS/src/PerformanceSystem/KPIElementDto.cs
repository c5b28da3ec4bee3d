/*
 * Editable form of a KPI element, checked by KPIElementValidator. A null KPIElementCode skips the
 * code check, and user types are only required when ISEnableReferenceRequest is true.
 */
using SharedKernel.Global.Dto;
namespace Models.PMS.PerformanceSystem;
public class KPIElementDto
{
    public int? KPIElementCode { get; set; }
    public int MeasureToolCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public string? DescriptionAr { get; set; }
    public string? DescriptionEn { get; set; }
    public bool ISEnableReferenceRequest { get; set; } = false;
    public int CalculationMethodCode { get; set; }
    public CreateModifyDto? Audit { get; set; }
    public virtual List<KPIElementUserTypeDto>? KPIElementUserType { get; set; }
    public virtual List<string>? ListDepartments { get; set; }
}
