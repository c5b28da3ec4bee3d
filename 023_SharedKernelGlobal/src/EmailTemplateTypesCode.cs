/*
 * Fixes the numeric codes of email template types; members are listed out of numeric order, which
 * is harmless because every value is explicit.
 */
namespace SharedKernel.Global
{
    public enum EmailTemplateTypesCode
    {
        CoursePlanPublished = 372,
        CoursePlanRegistration = 373,
        CoursePlanRegistrationCancel = 374,
        CoursePlanRegistrationStatusChange = 379,

        SendAppraisalGoalSetting = 484,

        SendAppraisalSetting = 485,

        SendAppraisalGoalObjective = 486,

        ReturnDepartmentGoals = 487,

        ApproveDepartmentGoals = 488,

        SendAppraisalStartToEmployeeFromMonitor = 489,

        SendForwerdAppraisalGoalObjective = 491,

        SendToSignatureCompetency = 502,

        SendCompetencyEvaluatorEmployee = 503,

        SendToEmployeeToOpinionEvaluation = 506,

        SendToEvaluatorToReviewEmployeeOpinion = 507,
        
        /// <summary>
        /// From here values fall below 484; no two members share a value, so each code maps back to
        /// one name.
        /// </summary>
        ActivateSubscription=95,
        
        ResetPassword=342,

        ReceivedJobApplication = 113,

        ApprovalEvaluationStageForApplicants = 324,

        EvaluationStatusFailed=175

    }
}
