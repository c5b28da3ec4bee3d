/*
 * Monitoring row for a department, pairing its string code and bilingual names with a goal setting
 * detail code and approved value.
 */
namespace Models.PMS.PerformanceSystem;

public record MonitorDepartmentDto
{
    public string DepartmentCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public int AppraisalGoalSettingDetailCode { get; set; }
    public float Approved { get; set; }
}
