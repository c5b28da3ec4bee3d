/*
 * Assigns a byte level code, from 0 to 255, to a competency element, with one row per level.
 */
namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CompetencyElementLevel
    {
        #region propeties
        public int CompetencyElementLevelCode { get; set; }
        public int CompetencyElementCode { get; set; }
        public byte LevelCode { get; set; }
        #endregion

        #region NavigationProperties

        public virtual CompetencyElement CompetencyElement { get; set; }
        #endregion
    }
}
