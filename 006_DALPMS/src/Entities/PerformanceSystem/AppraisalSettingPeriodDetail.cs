/*
 * Sets the KPI and competency date windows for one setting detail in one period, and also holds a
 * sub-evaluation code.
 */
using System;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class AppraisalSettingPeriodDetail
    {
        #region Properties

        public int AppraisalSettingPeriodDetailCode { get; set; }

        public int AppraisalSettingPeriodCode { get; set; }

        public int AppraisalSettingDetailCode { get; set; }

        /// <summary>
        /// All four dates are nullable, and null means no date is stored. Nothing here checks that
        /// a from date precedes its to date.
        /// </summary>
        public DateTime? KPIFromDate { get; set; }

        public DateTime? KPIToDate { get; set; }

        public DateTime? CompetencyFromDate { get; set; }

        public DateTime? CompetencyToDate { get; set; }

        public int SubEvaluationCode { get; set; }

        #endregion Properties

        #region Navigation Properties

        public virtual AppraisalSettingPeriod AppraisalSettingPeriod { get; set; }

        public virtual AppraisalSettingDetail AppraisalSettingDetail { get; set; }

        public virtual SubEvaluation SubEvaluation { get; set; }

        #endregion Navigation Properties
    }
}
