/*
 * Lookup of goal types keyed by GoalTypeCode, with audit data through IAudit and CreateModify.
 * AppraisalGoalSettingDetails lists the goal setting details that refer to each type.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace DAL.PMS.Entities.PerformanceSystem
{
    [Table("PS_PLFM_GoalType")]
    public class GoalType: IAudit
    {
        #region Properties
        [Key]
        public int GoalTypeCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        #endregion
        #region Audit
        public virtual CreateModify Audit { get; set; }
        #endregion
        #region Relations
        public virtual ICollection<AppraisalGoalSettingDetail> AppraisalGoalSettingDetails { get; set; }
        #endregion
    }
}
