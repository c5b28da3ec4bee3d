/*
 * Links a measure setting to one position code; a setting may own many rows.
 */
namespace DAL.PMS.Entities
{
    public class MeasureSettingPosition
    {
        public int MeasureSettingPositionCode { get; set; }

        public int MeasureSettingCode { get; set; }

        public string? PositionCode { get; set; }
 
        public virtual MeasureSetting MeasureSetting { get; set; }
    }
}
