/*
 * Ties a measure setting code to a department code string, with navigation back to the
 * MeasureSettingDto.
 */
namespace Models.PMS
{
    public class MeasureSettingDepartmentDto
    {
        public int? MeasureSettingDepartmentCode { get; set; }
        public int? MeasureSettingCode { get; set; }
        public string DepartmentCode { get; set; }
        public virtual MeasureSettingDto MeasureSetting { get; set; }
    }
}
