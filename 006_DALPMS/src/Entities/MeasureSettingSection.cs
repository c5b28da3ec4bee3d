/*
 * Links a measure setting to one section code; a setting may own many rows.
 */
namespace DAL.PMS.Entities
{
    public class MeasureSettingSection
    {
        public int MeasureSettingSectionCode { get; set; }

        public int MeasureSettingCode { get; set; }

        public string? SectionCode { get; set; }
 
        public virtual MeasureSetting MeasureSetting { get; set; }
    }
}
