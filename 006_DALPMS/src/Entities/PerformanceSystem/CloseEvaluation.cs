/*
 * Records the closing of one employee's sub-evaluation in a cycle period, with the final KPI and
 * competency percentages, who closed it and when.
 */
using System;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CloseEvaluation
    {
        #region Properties
        public int ID { get; set; }
        public int AppraisalSettingCode { get; set; }
        public int AppraisalSettingPeriodCode { get; set; }
        public int SubEvaluationCode { get; set; }
        public int EmployeeCode { get; set; }
        /// <summary>
        /// These are doubles, while AppraisalSettingDetail uses floats. Copying into them widens
        /// implicitly, but copying back needs an explicit cast and can lose precision.
        /// </summary>
        public double KPIPercentage { get; set; }
        public double CompetencyPercentage { get; set; }
        public int CloseBy { get; set; }
        public DateTime CloseDate { get; set; }
        #endregion

        #region NavigationProperties

        public virtual AppraisalSetting AppraisalSetting { get; set; }
        public virtual AppraisalSettingPeriod AppraisalSettingPeriod { get; set; }
        public virtual SubEvaluation SubEvaluation { get; set; }
        #endregion
    }
}
