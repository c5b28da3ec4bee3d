/*
 * Links a measure setting to one department code; a setting may own many such rows.
 */
namespace DAL.PMS.Entities
{
    public class MeasureSettingDepartment
    {
        public int MeasureSettingDepartmentCode { get; set; }

        public int MeasureSettingCode { get; set; }

        public string? DepartmentCode { get; set; }
 
        public virtual MeasureSetting MeasureSetting { get; set; }
    }
}
