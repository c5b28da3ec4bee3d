/*
 * Carries four integer codes used as search keys. None are nullable, so any code left unset is 0.
 */
namespace Models.Recruitment
{
    public class InvitationResultSearch
    {
        public int JobApplyingStageCode { get; set; }
        public int UserCode { get; set; }
        public int PersonalInterviewStageCode { get; set; }
        public int RecruitJobCode { get; set; }
    }
}
