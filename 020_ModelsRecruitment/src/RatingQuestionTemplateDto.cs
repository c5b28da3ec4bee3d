/*
 * Question template variant carrying a single rating answer code, number and symbol icon.
 */
namespace Models.Recruitment
{
    public class RatingQuestionTemplateDto : QuestionTemplateDto
    {
 
        public int  RatingAnswerCode { get; set; }    
        public int RatingNumber { get; set; }
        public string RatingSymbolIcon { get; set; }

    }
}
