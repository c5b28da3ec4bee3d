/*
 * Holds English and Arabic names, with the year kept as a string.
 */
namespace Models.PMS.PerformanceSystem;

public class MonitorEmployeesKPIFields
{
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public string PYear { get; set; }
}
