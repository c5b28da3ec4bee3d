/*
 * Carries one multiple-choice answer text in English and Arabic, linked by code to its question
 * template.
 */
namespace SharedKernel.AdditionalHR.Dtos
{
    public class MultiChoiceAnswerDtoAddintionalHR
    {
        public int? MultiChoiceAnswerCode { get; set; }
        public string AnswerDescription { get; set; }
        public string AnswerDescription_Arabic { get; set; }
        public int QuestionTemplateCode { get; set; }
    }
}
