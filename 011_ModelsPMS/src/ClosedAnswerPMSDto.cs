/*
 * Holds one closed answer as a byte (0 to 255), tied to a question template by code, with optional
 * navigation to it.
 */
namespace Models.PMS
{
    public class ClosedAnswerPMSDto
    {
        public int ClosedAnswerCode { get; set; }

        public int QuestionTemplateCode { get; set; }

        public byte AnswerValue { get; set; }

        public virtual Models.PMS.PerformanceSystem.QuestionTemplate.QuestionTemplatePMSDto? QuestionTemplateNavigation { get; set; }
    }
}
