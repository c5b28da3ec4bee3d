/*
 * Join row that pairs a competency element with a competency by code, under its own code;
 * duplicate pairs are not blocked here.
 */
namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CompetencyElementCompetency
    {
        #region propeties
        public int CompetencyElementCompetencyCode { get; set; }
        public int CompetencyElementCode { get; set; }
        public int CompetencyCode { get; set; }
        #endregion

        #region NavigationProperties
        public virtual CompetencyElement CompetencyElement { get; set; }
        public virtual Competency Competency { get; set; }
        #endregion

    }
}
