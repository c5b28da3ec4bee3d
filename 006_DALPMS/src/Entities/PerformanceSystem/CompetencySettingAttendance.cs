/*
 * Attendance points for one competency setting in one period, by attendance rule type, over a
 * calculation date range, with CreateModify audit data.
 */
using System;
using SharedKernel.Global.Entities;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CompetencySettingAttendance : IAudit
    {
        #region Properties

        public int CompetencySettingAttendanceCode { get; set; }

        public int CompetencySettingCode { get; set; }

        public int PeriodCode { get; set; }

        public int AttendanceRuleTypeCode { get; set; }

        public float AttendancePoint { get; set; }

        /// <summary>
        /// Both dates are non-nullable, so an unset value is DateTime.MinValue. The from date is
        /// spelled ClaculateFromDate.
        /// </summary>
        public DateTime ClaculateFromDate { get; set; }

        public DateTime CalculateToDate { get; set; }

        #endregion Properties
        #region Navigation Properties
        public virtual CreateModify Audit { get; set; }

        public virtual AppraisalSettingPeriod AppraisalSettingPeriod { get; set; }

        public virtual CompetencySetting AppraisalCompetencySetting { get; set; }

        #endregion Navigation Properties
    }
}
