/*
 * Weighs one competency type under a setting detail and a rule, with CreateModify audit data. It
 * owns per-competency type settings and per-period attendance settings, and type evaluations
 * reference it.
 */
using System.Collections.Generic;
using SharedKernel.Global.Entities;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CompetencySetting : IAudit
    {
        #region Properties

        public int CompetencySettingCode { get; set; }

        public int AppraisalSettingDetailCode { get; set; }

        public int CompetencyTypeCode { get; set; }

        /// <summary>
        /// Holds its own rule code, and nothing here forces it to match
        /// CompetencyType.CompetencyRuleCode.
        /// </summary>
        public int CompetencyRuleCode { get; set; }

        /// <summary>
        /// Float weight; for example, three types at 0.3f, 0.3f and 0.4f may not sum to exactly 1,
        /// so compare sums with a tolerance.
        /// </summary>
        public float Weight { get; set; }

        #endregion Properties
        #region Navigation Properties
        public virtual CreateModify Audit { get; set; }

        public virtual AppraisalSettingDetail AppraisalSettingDetail { get; set; }

        public virtual CompetencyType CompetencyType { get; set; }

        public virtual CompetencyRule CompetencyRule { get; set; }

        #region list
        public virtual ICollection<CompetencyTypeSetting> CompetencyTypeSettings { get; set; }
        public virtual ICollection<CompetencySettingAttendance> CompetencySettingAttendances { get; set; }
        public virtual ICollection<CompetencyTypeEvaluation> CompetencyTypeEvaluations { get; set; }
        #endregion




        #endregion
    }
}
