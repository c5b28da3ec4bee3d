/*
 * Holds the job, candidate and stage names in English and Arabic, plus the stage number and stage
 * count, all kept as strings.
 */
namespace Models.Recruitment
{
    public class InterviewStageFields
    {
        public string RecruitmentJobNameEn { get; set; }
        public string RecruitmentJobNameAr { get; set; }
        public string CandidateName { get; set; }
        public string CandidateNameAr { get; set; }
        public string StageName { get; set; }
        public string StageNameAr { get; set; }
        public string StageNumber { get; set; }
        public string StageCount { get; set; }
    }
}
