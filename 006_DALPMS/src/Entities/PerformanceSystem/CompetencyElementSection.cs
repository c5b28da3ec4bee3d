/*
 * Ties a competency element to one section by string code, with one row per section and duplicates
 * not blocked here.
 */
namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CompetencyElementSection
    {
        #region propeties
        public int CompetencyElementSectionCode { get; set; }
        public int CompetencyElementCode { get; set; }
        public string SectionCode { get; set; }
        #endregion

        #region NavigationProperties

        public virtual CompetencyElement CompetencyElement { get; set; }
        #endregion
    }
}
