/*
 * Tracks one appraisal setting period for delivery to employees: whether it was sent, when, by
 * whom, and a byte status. It groups the employee sub-evaluations under it. AppraisalperiodCode
 * pairs with the AppraisalSettingPeriod navigation. It implements IAudit through a nullable
 * CreateModify record.
 */
using SharedKernel.Global.Entities;
using System;
using System.Collections.Generic;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class AppraisalEmployeeperiod : IAudit
    {
        public int AppraisalEmployeeperiodCode { get; set; }
        public int AppraisalSettingCode { get; set; }
        public int AppraisalperiodCode { get; set; }
        public bool IsSentToEmployee { get; set; }
        public DateTime? SentDate { get; set; }
        public int? SentBy { get; set; }
        public byte? Status { get; set; }
        public virtual CreateModify? Audit { get; set; }
        public virtual AppraisalSetting AppraisalSetting { get; set; }
        public virtual AppraisalSettingPeriod AppraisalSettingPeriod { get; set; }
        public virtual ICollection<AppraisalEmployeeSubEvaluation> AppraisalEmployeeSubEvaluations { get; set; }
    }
}
