/*
 * Header of a goal-setting round under one AppraisalSetting. It owns its detail lines and carries
 * CreateModify audit data.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class AppraisalGoalSetting : IAudit
    {
        #region Properties
        public int AppraisalGoalSettingCode { get; set; }

        public int AppraisalSettingCode { get; set; }

        /// <summary>
        /// IsSent and IsSendMail are separate flags, and nothing here makes one imply the other.
        /// </summary>
        public bool IsSent { get; set; }

        public bool IsSendMail { get; set; }

        #endregion Properties
        #region Navigation Properties

        public virtual CreateModify Audit { get; set; }
        public virtual ICollection<AppraisalGoalSettingDetail> AppraisalGoalSettingDetails { get; set; }

        public virtual AppraisalSetting AppraisalSetting { get; set; }

        #endregion Navigation Properties
    }
}
