/*
 * Maps a named evaluation track with an IndicatorTypeCode, a MaximumDays value and a
 * SendToEmployeesOpinion flag. Its steps live in EvaluationTrackDetail rows, each naming a user
 * type and a StepNumber. AppraisalSettingDetailCompetencies lists the setting details that use the
 * track.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace DAL.PMS.Entities.PerformanceSystem
{
    [Table("PS_PLFM_EvaluationTrack")]
    public class EvaluationTrack: IAudit
    {
        #region Properties
        [Key]
        public int EvaluationTrackCode { get; set; }
        public int IndicatorTypeCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public bool SendToEmployeesOpinion { get; set; }
        public int MaximumDays { get; set; }

        #endregion
        #region Audit
        public virtual CreateModify Audit { get; set; }
        #endregion
        #region Relations
        public virtual ICollection<EvaluationTrackDetail> EvaluationTrackDetail { get; set; }
        public virtual ICollection<AppraisalSettingDetail> AppraisalSettingDetailCompetencies { get; set; }
        #endregion

    }
}
