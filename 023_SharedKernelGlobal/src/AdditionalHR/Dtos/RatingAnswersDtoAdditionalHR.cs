/*
 * Carries one rating answer of a question template as a number and an icon string.
 */
namespace SharedKernel.AdditionalHR.Dtos
{
    public class RatingAnswersDtoAdditionalHR
    {
        public int RatingAnswerCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        public int RatingNumber { get; set; }
        public string RatingSymbolIcon { get; set; }
    }
}
