/*
 * These enum members take their values from shared constants, so casts to and from those constants
 * keep matching. The template type carries a fixed code.
 */
namespace DAL.Recruitment.Enums
{
    public static class CommonUtilEnums
    {
        public enum CurrentLanguage
        {
            ar = SharedKernel.Global.Languages.Arabic,
            en = SharedKernel.Global.Languages.English
        }

        public enum QuestionType
        {
            Ranking = QuestionTypes.RankingQuestion
        }
    }

    public enum EmailTemplateTypesEnums
    {
        ShareSurveyWithEmployeeNotification = 508
    }
}
