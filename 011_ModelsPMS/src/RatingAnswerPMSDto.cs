/*
 * One rating option for a question template, pairing a RatingNumber with a RatingSymbolIcon string
 * and optional navigation to the template.
 */
namespace Models.PMS
{
    public class RatingAnswerPMSDto
    {
        public int RatingAnswerCode { get; set; }

        public int QuestionTemplateCode { get; set; }

        public int RatingNumber { get; set; }

        public string RatingSymbolIcon { get; set; }
        public virtual Models.PMS.PerformanceSystem.QuestionTemplate.QuestionTemplatePMSDto? QuestionTemplateNavigation { get; set; }

    }
}
