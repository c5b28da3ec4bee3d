/*
 * Data carriers for competency type setting details, with no behaviour of their own: a writable
 * detail carrying an audit block, and a read shape in which a master record pairs a competency
 * name with a list of detail rows, each row adding the evaluation type name and a selection flag.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem
{
    public class CompetencyTypeSettingDetailDto
    {
        public int? CompetencyTypeSettingDetailCode { get; set; }
        public int CompetencyTypeSettingCode { get; set; }
        public int EvaluationTypeCode { get; set; }
        public bool EffectInEvaluation { get; set; }
        public string? DegreeMandatoryComment { get; set; } = null;
        public virtual CreateModifyDto? Audit { get; set; } = null!;
    }

    public record CompetencyTypeSettingDetailByIdMasterDto
    {
        public string CompetencyName { get; set; } = null!;

        /// <summary>
        /// Starts as null despite the non-nullable type, so it must be assigned before anything
        /// enumerates it.
        /// </summary>
        public List<CompetencyTypeSettingDetailByIdDto> CompetencyTypeSettingDetails { get; set; } = null!;
    }

    public record CompetencyTypeSettingDetailByIdDto
    {
        public int? CompetencyTypeSettingDetailCode { get; set; } = null;
        public int CompetencyTypeSettingCode { get; set; }
        public int EvaluationTypeCode { get; set; }
        public string EvaluationTypeName { get; set; } = null!;

        public bool EffectInEvaluation { get; set; }
        public string? DegreeMandatoryComment { get; set; } = null;
        public bool IsSelected { get; set; }
    }

}
