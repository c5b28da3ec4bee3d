/*
 * Maps a named evaluation to table PS_PLFM_Evaluation, with audit data through IAudit and
 * CreateModify. It is the principal for AppraisalSetting, AppraisalGoalObjectiveDetail and
 * AppraisalGoalSettingDetail rows. Its collections are declared non-nullable, unlike those of the
 * appraisal entities.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.PerformanceSystem
{
    [Table("PS_PLFM_Evaluation")]
    public class Evaluation:IAudit
    {
        #region Properties
        [Key]
        public int EvaluationCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        #endregion
        #region Audit
        public virtual CreateModify Audit { get; set; }
        #endregion
        #region Relations
        public virtual ICollection<AppraisalSetting> AppraisalSettings { get; set; }
        public virtual ICollection<AppraisalGoalObjectiveDetail> AppraisalGoalObjectiveDetails { get; set; }

        public virtual ICollection<AppraisalGoalSettingDetail> AppraisalGoalSettingDetails { get; set; }

        #endregion
    }
}
