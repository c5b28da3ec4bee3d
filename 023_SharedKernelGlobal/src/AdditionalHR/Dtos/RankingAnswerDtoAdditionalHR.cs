/*
 * Carries one ranking answer text in English and Arabic, linked by code to its question template.
 */
namespace SharedKernel.AdditionalHR.Dtos
{
    public class RankingAnswerDtoAdditionalHR
    {
        public int? RankingAnswerCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        public string AnswerDescription { get; set; }
        public string AnswerDescription_Arabic { get; set; }
    }
}
