/*
 * Carries the job, candidate and stage names in English and Arabic as plain strings, with no logic
 * or checks.
 */
namespace Models.Recruitment
{
    public class InterviewScheduleFieldsDto
    {
        public string RecruitmentJobNameEn { get; set; }
        public string RecruitmentJobNameAr { get; set; }
        public string CandidateName { get; set; }
        public string CandidateNameAr { get; set; }
        public string StageName { get; set; }
        public string StageNameAr { get; set; }
    }
}
