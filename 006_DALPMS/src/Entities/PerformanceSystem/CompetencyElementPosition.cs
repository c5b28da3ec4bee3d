/*
 * Ties a competency element to one position by string code, so an element with several positions
 * needs several rows.
 */
namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CompetencyElementPosition
    {
        #region propeties
        public int CompetencyElementPositionCode { get; set; }
        public int CompetencyElementCode { get; set; }
        public string PositionCode { get; set; }
        #endregion

        #region NavigationProperties
        public virtual CompetencyElement CompetencyElement { get; set; }
        #endregion

    }
}
