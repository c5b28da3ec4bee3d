/*
 * One rankable answer for a question template with English and optional Arabic text;
 * RankingAnswerCorrect is an integer, not a flag like MultiChoiceAnswerPMSDto.IsTrue.
 */
namespace Models.PMS
{
    public class RankingAnswerPMSDto
    {
        public int RankingAnswerCode { get; set; }

        public int QuestionTemplateCode { get; set; }

        public string AnswerDescription { get; set; }

        public int RankingAnswerCorrect { get; set; }

        public string? AnswerDescription_Arabic { get; set; }
        public virtual Models.PMS.PerformanceSystem.QuestionTemplate.QuestionTemplatePMSDto? QuestionTemplateNavigation { get; set; }
    }
}
