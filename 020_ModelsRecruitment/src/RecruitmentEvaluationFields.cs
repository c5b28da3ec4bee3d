/*
 * Holds candidate and stage names in English and Arabic, with the stage number and stage count
 * kept as strings.
 */
using SharedKernel.Global.Dto;

namespace Models.Recruitment
{
    public class RecruitmentEvaluationFields
    {
        public string CandidateName { get; set; }
        public string CandidateNameAr { get; set; }
        public string StageName { get; set; }
        public string StageNameAr { get; set; }
        public string StageNumber { get; set; }
        public string StageCount { get; set; }
    }
}
