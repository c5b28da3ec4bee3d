/*
 * One rating answer for a question template: a rating number and its symbol icon text.
 */
namespace Models.Recruitment
{
    public class RatingAnswersDto
    {
        public int RatingAnswerCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        public int RatingNumber { get; set; }
        public string RatingSymbolIcon { get; set; }
    }
}
