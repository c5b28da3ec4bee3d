/*
 * Catalog entry for a competency type, with bilingual names and descriptions, its rule and
 * CreateModify audit data. Competencies join to it through CompetencyCompetencyType, and
 * competency settings and type evaluations reference it.
 */
using System.Collections.Generic;
using SharedKernel.Global.Entities;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CompetencyType : IAudit
    {
        #region propeties

        public int CompetencyTypeCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }
        
        /// <summary>
        /// Non-nullable, so each type carries a rule code, which is 0 when never set.
        /// </summary>
        public int CompetencyRuleCode { get; set; }
        public string DescriptionAr { get; set; }
        public string DescriptionEn { get; set; }
        #endregion

        #region NavigationProperties
        public virtual CreateModify Audit { get; set; }
        public virtual CompetencyRule CompetencyRule { get; set; }
        public virtual ICollection<CompetencyCompetencyType> CompetencyCompetencyTypes { get; set; }
        public virtual ICollection<CompetencySetting> AppraisalCompetencySettings { get; set; }
        public virtual ICollection<CompetencyTypeEvaluation> CompetencyTypeEvaluations { get; set; }

        #endregion

    }
}
