/*
 * Adds one user type to the manager hierarchy of a manager evaluation, which it reaches through
 * the shared CompetencyTypeSettingDetailCode.
 */
namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CompetencyManagerHierarchy
    {
        #region propeties

        public int CompetencyManagerHierarchyCode { get; set; }

        public int CompetencyTypeSettingDetailCode { get; set; }

        public int UserTypeCode { get; set; }

        #endregion

        #region NavigationProperties

        public virtual CompetencyManagerEvaluation CompetencyManagerEvaluation { get; set; }

        #endregion
    }
}
