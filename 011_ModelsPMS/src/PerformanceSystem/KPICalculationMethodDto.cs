/*
 * Code and names for a KPI calculation method.
 */
namespace Models.PMS.PerformanceSystem;
public  class KPICalculationMethodDto
{
    public int CalculationMethodCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
}
