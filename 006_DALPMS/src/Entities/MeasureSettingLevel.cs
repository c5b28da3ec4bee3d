/*
 * Links a measure setting to one byte level code; a setting may own many rows.
 */
namespace DAL.PMS.Entities
{
    public class MeasureSettingLevel
    {
        public int MeasureSettingLevelCode { get; set; }

        public int MeasureSettingCode { get; set; }

        public byte LevelCode { get; set; }
 
        public virtual MeasureSetting MeasureSetting { get; set; }
    }
}
