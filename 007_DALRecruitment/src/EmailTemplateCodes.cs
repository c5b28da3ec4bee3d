/*
 * Named email template codes with explicit, non-sequential int values, so reordering or inserting
 * members changes no existing value.
 */
namespace DAL.Recruitment
{
    public enum EmailTemplateCodes
    {
        SuccessInRecruitmentEvaluation = 36,
        FailedInRecruitmentEvaluation = 37,
        SendEmailForHiredCndidate = 59,
        SendOfferForCndidate=46,
        ReceivedJobApplication = 113,
        EvaluationStatusSuccess = 174,
        EvaluationStatusFailed = 175,
        CompleteHiringData=260,
        ApprovalInterviewStageForApplicants = 325,
        ResetPassword = 342,
        MangerInterviewSchedule = 501,
    }
}
