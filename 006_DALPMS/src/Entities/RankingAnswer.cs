/*
 * Holds one item of a ranking question, with English text and optional Arabic text.
 * RankingAnswerCorrect is a required integer stored per item.
 */
namespace DAL.PMS.Entities
{
    public class RankingAnswer
    {
        public int RankingAnswerCode { get; set; } 

        public int QuestionTemplateCode { get; set; } 

        public string AnswerDescription { get; set; } 

        public int RankingAnswerCorrect { get; set; } 

        public string? AnswerDescription_Arabic { get; set; }
        public virtual QuestionTemplate QuestionTemplateNavigation { get; set; }
    }
}
