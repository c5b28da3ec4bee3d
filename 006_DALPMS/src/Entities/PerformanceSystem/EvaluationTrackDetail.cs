/*
 * One step of an EvaluationTrack, pairing a UserTypeCode with a StepNumber. The class adds no
 * uniqueness or gap rule on step numbers, and the row key has no [Key] attribute.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.PerformanceSystem
{
    [Table("PS_PLFM_EvaluationTrackDetail")]
    public class EvaluationTrackDetail
    {
        #region properties
        public int EvaluationTrackDetailCode { get; set; }
        public int EvaluationTrackCode { get; set; }
        public int UserTypeCode { get; set; }
        public int StepNumber { get; set; }
        #endregion
        #region Relations
        public virtual EvaluationTrack EvaluationTrack { get; set; }
        #endregion
    }
}
