/*
 * Records a department's objective set under one goal-setting detail. It holds a sent flag, a
 * manager and that manager's approval with a date, and an optional forward to another user. Audit
 * data sits in a CreateModify navigation property.
 */
using SharedKernel.Global.Entities;
using System;
using System.Collections.Generic;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class AppraisalGoalObjective : IAudit
    {
        #region Properties

        public int AppraisalGoalObjectiveCode { get; set; }

        public int AppraisalGoalSettingDetailCode { get; set; }

        public string DepartmentCode { get; set; }

        public bool IsSent { get; set; }

        /// <summary>
        /// مدير العرض
        /// </summary>
        public int? MangerUserCode { get; set; }

        /// <summary>
        ///موافقة مدير العرض
        ///   0 = بدون
        /// 1 = تمت الموافقة
        /// </summary>
        public byte? MangerUserApproved { get; set; }
        /// <summary>
        /// Nullable, and set independently of MangerUserApproved, so an approval value can exist
        /// without a date.
        /// </summary>
        public DateTime? ApprovedDate { get; set; }

        public byte? ForwardStatus { get; set; } // 0 = Waiting , 1 = Forward

        /// <summary>
        /// Nullable user id; nothing in this class requires it to be set when ForwardStatus is 1.
        /// </summary>
        public int? ForwardToUserId { get; set; }
        #endregion Properties

        #region Navigation Properties

        public virtual CreateModify Audit { get; set; }

        public virtual ICollection<AppraisalGoalObjectiveDetail> AppraisalGoalObjectiveDetails { get; set; }

        public virtual AppraisalGoalSettingDetail AppraisalGoalSettingDetail { get; set; }

        #endregion Navigation Properties
    }
}
