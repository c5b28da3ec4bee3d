/*
 * Join row that links a competency to a competency type under its own ID; nothing in this class
 * blocks a repeated pair.
 */
namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CompetencyCompetencyType
    {
        #region propeties
        public int ID { get; set; }
        public int CompetencyCode { get; set; }
        public int CompetencyTypeCode { get; set; }
        #endregion

        #region NavigationProperties

        public virtual Competency Competency { get; set; }
        public virtual CompetencyType CompetencyType { get; set; }
        #endregion
    }
}
