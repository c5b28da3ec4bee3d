/*
 * Pairs a question template code with a survey type code.
 */
namespace Models.Recruitment
{
    public class QuestionTemplateSurveyTypeDto
    {
        public int QuestionTemplateCode { get; set; }
        public int SurveyTypeCode { get; set; }
    }
}
