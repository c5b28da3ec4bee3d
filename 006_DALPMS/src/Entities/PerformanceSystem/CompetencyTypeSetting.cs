/*
 * Weighs one competency within a competency setting, with CreateModify audit data. It owns setting
 * details, and competency evaluations reference it.
 */
using System.Collections.Generic;
using SharedKernel.Global.Entities;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CompetencyTypeSetting : IAudit
    {
        #region Properties

        public int CompetencyTypeSettingCode { get; set; }

        public int CompetencySettingCode { get; set; }

        public int CompetencyCode { get; set; }

        /// <summary>
        /// Float weight, not checked here against the parent CompetencySetting.Weight or against a
        /// sibling total.
        /// </summary>
        public float Weight { get; set; }

        #endregion Properties

        #region Navigation Properties
        public virtual CreateModify Audit { get; set; }

        public virtual Competency Competency { get; set; }

        public virtual CompetencySetting CompetencySetting { get; set; }

        #region List
        public virtual ICollection<CompetencyTypeSettingDetail> CompetencyTypeSettingDetails { get; set; }
        public virtual ICollection<CompetencyEvaluation> CompetencyEvaluations { get; set; }
        #endregion



        #endregion
    }
}
