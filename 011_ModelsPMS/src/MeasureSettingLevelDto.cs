/*
 * Ties a measure setting code to a byte level code (0 to 255), with navigation back to the
 * MeasureSettingDto.
 */
namespace Models.PMS
{
    public class MeasureSettingLevelDto
    {
        public int? MeasureSettingLevelCode { get; set; }
        public int? MeasureSettingCode { get; set; }
        public byte LevelCode { get; set; }
        public virtual MeasureSettingDto MeasureSetting { get; set; }
    }
}
