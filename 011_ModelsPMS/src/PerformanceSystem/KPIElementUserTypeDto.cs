/*
 * Pairs a KPI element with a user type; only the user type code is non-nullable.
 */
namespace Models.PMS.PerformanceSystem;
public class KPIElementUserTypeDto
{
    public int? KPIElementUserTypeCode { get; set; }
    public int? KPIElementCode { get; set; }
    public int UserTypeCode { get; set; }
}
