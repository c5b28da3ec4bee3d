/*
 * Records a competency type for one employee sub-evaluation, with its setting, rule code, weight
 * and creation stamp. Competency evaluations hang from it.
 */
using System;
using System.Collections.Generic;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CompetencyTypeEvaluation
    {
        #region propeties

        public int CompetencyTypeEvaluationCode { get; set; }
        public int AppraisalEmployeeSubEvaluationCode { get; set; }
        public int CompetencySettingCode { get; set; }
        public int CompetencyTypeCode { get; set; }
        /// <summary>
        /// The rule code is spelled RouleCode, and the CompetencyRule navigation sits beside it.
        /// </summary>
        public int RouleCode { get; set; }
        public float Weight { get; set; }
        /// <summary>
        /// Creator and date are plain fields here, not a CreateModify audit value as in
        /// CompetencySetting.
        /// </summary>
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }


        #endregion

        #region NavigationProperties

        public virtual AppraisalEmployeeSubEvaluation AppraisalEmployeeSubEvaluation { get; set; }
        public virtual CompetencySetting CompetencySetting { get; set; }

        public virtual CompetencyType CompetencyType { get; set; }
        public virtual CompetencyRule CompetencyRule { get; set; }

        public virtual ICollection<CompetencyEvaluation> CompetencyEvaluations { get; set; }


        #endregion
    }
}
