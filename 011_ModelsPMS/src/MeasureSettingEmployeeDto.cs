/*
 * Ties a measure setting code to an integer employee code, with navigation back to the
 * MeasureSettingDto.
 */
namespace Models.PMS
{
    public class MeasureSettingEmployeeDto
    {
        public int? MeasureSettingEmployeeCode { get; set; }
        public int? MeasureSettingCode { get; set; }
        public int EmployeeCode { get; set; }
        public virtual MeasureSettingDto MeasureSetting { get; set; }
    }
}
