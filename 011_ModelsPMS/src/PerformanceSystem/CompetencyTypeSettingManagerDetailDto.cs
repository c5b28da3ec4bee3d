/*
 * Holds a competency type setting detail keyed to an appraisal setting detail rather than a
 * competency type setting, with the same evaluation, comment and audit fields.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem
{
    public class CompetencyTypeSettingManagerDetailDto
    {
        public int? CompetencyTypeSettingDetailCode { get; set; }
        public int AppraisalSettingDetailCode { get; set; }
        public int EvaluationTypeCode { get; set; }
        public bool EffectInEvaluation { get; set; }
        public string? DegreeMandatoryComment { get; set; } = null;
        public virtual CreateModifyDto? Audit { get; set; } = null!;
    }
}
