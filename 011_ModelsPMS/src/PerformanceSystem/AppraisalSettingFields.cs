/*
 * Name, Arabic name and year of an appraisal setting, with the year held as text.
 */
namespace Models.PMS.PerformanceSystem;

public class AppraisalSettingFields
{
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public string PYear { get; set; }
}
