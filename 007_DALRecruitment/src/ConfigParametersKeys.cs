/*
 * String constants for reading configuration values: a SQL template that selects ConfigValue from
 * ConfigParameter by ConfigKey, and key names to use with it.
 */
namespace DAL.Recruitment
{
    public static class ConfigParametersKeys
    {
        /// <summary>
        /// {0} sits inside single quotes, so the formatted key becomes a SQL string literal.
        /// </summary>
        public const string QueryGetConfigParameterValueByKey = "SELECT ConfigValue FROM ConfigParameter WHERE ConfigKey='{0}'";
        public const string Rec_ManagerScheduleinterviews = "Rec_ManagerScheduleInterviews";
        public const string Rec_DisplayGeneralQuestion = "Rec_DisplayGeneralQuestion";
        public const string RecHireCandidateRequest = "RecHireCandidateRequest";
        public const string AddingJobOfferRequest = "AddingJobOfferRequest";
        public const string SendEmailInterviewStageAfterFinalStage = "Rec_SendEmailInterviewStageAfterFinalStage";
        public const string AIRecruitmentTalentMatchingwithOpenAIChatGPT = "Rec_AIRecruitmentTalentMatchingwithOpenAIChatGPT";
    }
}
