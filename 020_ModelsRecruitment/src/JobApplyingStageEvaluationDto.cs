/*
 * Holds one evaluation answer for an interview stage. It records the parameter's name, type and
 * maximum degree, the given value as a string, the choices to pick from, and links back to the
 * evaluation parameter and to the stage detail.
 */
using System.Collections.Generic;

namespace Models.Recruitment
{
    public class JobApplyingStageEvaluationDto
    {
        public int JobApplyingStageEvaluationCode { get; set; }
        public int EvaluationInterviewStageCode { get; set; }
        public string ParameterValue { get; set; }
        public int JobApplyingStageDetailCode { get; set; }
        public string ParameterName { get; set; }
        public byte ParameterType { get; set; }
        public int MaxValueDegree { get; set; }
        public List<EvaluationParameterChoiceDto> EvaluationParameterChoice { get; set; }
        public virtual EvaluationInterviewStageDto EvaluationInterviewStageNavigation { get; set; }
        public virtual JobApplyingStageDetailDto JobApplyingStageDetailNavigation { get; set; }
    }
}
