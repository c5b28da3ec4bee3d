/*
 * Names one notification stage in Arabic and English and flags whether it is sent to HR.
 */
using FluentValidation;

namespace Models.PMS.Appraisal
{
    public class NotifEvaluationStageDto
    {
        public int NotifEvaluationStageCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public bool IsSendToHr { get; set; }
    }
}
