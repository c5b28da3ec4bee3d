/*
 * Holds an optional from and to integer pair for a question template; either bound may be null.
 */
namespace Models.PMS
{
    public class NumRangeAnswerPMSDto
    {
        public int NumRangeAnswerCode { get; set; }

        public int QuestionTemplateCode { get; set; }

        public int? FromNumber { get; set; }

        public int? ToNumber { get; set; }
        public virtual Models.PMS.PerformanceSystem.QuestionTemplate.QuestionTemplatePMSDto? QuestionTemplateNavigation { get; set; }
    }
}
