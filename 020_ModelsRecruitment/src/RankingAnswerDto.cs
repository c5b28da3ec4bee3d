/*
 * One ranking answer option for a question template, with English and Arabic text and an integer
 * RankingAnswerCorrect value.
 */
namespace Models.Recruitment
{
    public class RankingAnswerDto
    {
        public int? RankingAnswerCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        public string AnswerDescription { get; set; }
        public string AnswerDescription_Arabic { get; set; }
        public int RankingAnswerCorrect { get; set; }
    }
}
