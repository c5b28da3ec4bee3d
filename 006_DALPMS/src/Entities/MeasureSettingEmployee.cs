/*
 * Links a measure setting to one employee by a non-nullable integer code, possibly many rows.
 */
namespace DAL.PMS.Entities
{
    public class MeasureSettingEmployee
    {
        public int MeasureSettingEmployeeCode { get; set; }

        public int MeasureSettingCode { get; set; }

        public int EmployeeCode { get; set; }
 
        public virtual MeasureSetting MeasureSetting { get; set; }
    }
}
