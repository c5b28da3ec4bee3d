/*
 * Catalog entry for a competency, with bilingual names and descriptions and CreateModify audit
 * data. It links to competency types and elements through join rows, and type settings and
 * evaluations reference it. Its collections are null on a new instance until they are assigned.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class Competency : IAudit
    {
        #region propeties

        public int CompetencyCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }
        public string DescriptionAr { get; set; }
        public string DescriptionEn { get; set; }
        #endregion

        #region NavigationProperties
        public virtual CreateModify Audit { get; set; }
        public virtual ICollection<CompetencyCompetencyType> CompetencyCompetencyTypes { get; set; }
        public virtual ICollection<CompetencyElementCompetency> CompetencyElementCompetencies { get; set; }
        public virtual ICollection<CompetencyTypeSetting> AppraisalCompetencyTypeSettings { get; set; }
        public virtual ICollection<CompetencyEvaluation> CompetencyEvaluations { get; set; }

        #endregion

    }
}
