/*
 * Defines a named period of an appraisal cycle in English and Arabic, with a byte Priority and
 * CreateModify audit data. Period-specific rows hang from it: competency approvals, period
 * windows, employee periods, attendance settings and close records.
 */
using System.Collections.Generic;
using SharedKernel.Global.Entities;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class AppraisalSettingPeriod : IAudit
    {
        #region propeties
        public int AppraisalSettingPeriodCode { get; set; }
        public int AppraisalSettingCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        /// <summary>
        /// A byte, so priorities run from 0 to 255, and this class does no ordering.
        /// </summary>
        public byte Priority { get; set; }
        #endregion

        #region NavigationProperties

        public virtual CreateModify Audit { get; set; }

        public virtual AppraisalSetting AppraisalSetting { get; set; }
        #region List

        public virtual ICollection<CompetencyApproval> CompetencyApprovals { get; set; }
        public virtual ICollection<AppraisalSettingPeriodDetail> AppraisalSettingPeriodDetails { get; set; }
        public virtual ICollection<AppraisalEmployeeperiod> AppraisalEmployeeperiods { get; set; }
        public virtual ICollection<CompetencySettingAttendance> CompetencySettingAttendances { get; set; }
        public virtual ICollection<CloseEvaluation> CloseEvaluations { get; set; }
        #endregion
        #endregion
    }
}
