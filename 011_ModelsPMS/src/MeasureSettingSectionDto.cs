/*
 * Ties a measure setting code to a section code string, with navigation back to the
 * MeasureSettingDto.
 */
namespace Models.PMS
{
    public class MeasureSettingSectionDto
    {
        public int? MeasureSettingSectionCode { get; set; }
        public int? MeasureSettingCode { get; set; }
        public string SectionCode { get; set; }
        public virtual MeasureSettingDto MeasureSetting { get; set; }
    }
}
