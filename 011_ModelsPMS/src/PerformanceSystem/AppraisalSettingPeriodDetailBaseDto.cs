/*
 * KPI and competency date ranges shared by the period-detail shapes; every bound is nullable, so
 * any of them may be unset.
 */
using System;

namespace Models.PMS.PerformanceSystem
{
    public class AppraisalSettingPeriodDetailBaseDto
    {
        public DateTime? KPIFromDate { get; set; }
        public DateTime? KPIToDate { get; set; }
        public DateTime? CompetencyFromDate { get; set; }
        public DateTime? CompetencyToDate { get; set; }
    }
}
