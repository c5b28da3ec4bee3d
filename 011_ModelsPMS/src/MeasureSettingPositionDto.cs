/*
 * Ties a measure setting code to a position code string, with navigation back to the
 * MeasureSettingDto.
 */
namespace Models.PMS
{
    public class MeasureSettingPositionDto
    {
        public int? MeasureSettingPositionCode { get; set; }
        public int? MeasureSettingCode { get; set; }
        public string PositionCode { get; set; }
        public virtual MeasureSettingDto MeasureSetting { get; set; }
    }
}
