/*
 * Holds the candidate and stage names in English and Arabic, the stage position, the invitation
 * date and its Hijri form, a time range and notes, all as ready-made strings.
 */
namespace Models.Recruitment
{
    public class JobApplyStepsFieldsDto
    {
        public string CandidateName { get; set; }
        public string CandidateNameAr { get; set; }
        public string StageName { get; set; }
        public string StageNameAr { get; set; }
        public string StageNumber { get; set; }
        public string StageCount { get; set; }
        public string InvitationDate { get; set; }
        public string InvitationDateHijri { get; set; }
        public string FromTime { get; set; }
        public string ToTime { get; set; }
        public string Notes { get; set; }
    }
}
