/*
 * Ties a measure setting code to a division code string, with navigation back to the
 * MeasureSettingDto.
 */
namespace Models.PMS
{
    public class MeasureSettingDivisionDto
    {
        public int? MeasureSettingDivisionCode { get; set; }
        public int? MeasureSettingCode { get; set; }
        public string DivisionCode { get; set; }
        public virtual MeasureSettingDto MeasureSetting { get; set; }
    }
}
