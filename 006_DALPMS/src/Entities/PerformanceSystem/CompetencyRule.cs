/*
 * Lookup of competency rules with English and Arabic names and no audit data. Competency types,
 * competency settings and type evaluations refer to it.
 */
using System.Collections.Generic;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CompetencyRule
    {
        #region propeties
        public int CompetencyRuleCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        #endregion

        #region NavigationProperties
        public virtual ICollection<CompetencyType> CompetencyTypes { get; set; }
        public virtual ICollection<CompetencySetting> AppraisalCompetencySettings { get; set; }
        public virtual ICollection<CompetencyTypeEvaluation> CompetencyTypeEvaluations { get; set; }
        #endregion

    }
}
