/*
 * Links a measure setting to one division code; a setting may own many rows.
 */
namespace DAL.PMS.Entities
{
    public class MeasureSettingDivision
    {
        public int MeasureSettingDivisionCode { get; set; }

        public int MeasureSettingCode { get; set; }

        public string? DivisionCode { get; set; }
 
        public virtual MeasureSetting MeasureSetting { get; set; }
    }
}
