/*
 * One answer choice under a question template, with an English and an optional Arabic description,
 * an IsTrue flag and optional navigation to the template.
 */
namespace Models.PMS
{
    public class MultiChoiceAnswerPMSDto
    {
        public int MultiChoiceAnswerCode { get; set; }

        public int QuestionTemplateCode { get; set; }

        public string AnswerDescription { get; set; }

        public bool IsTrue { get; set; }

        public string? AnswerDescription_Arabic { get; set; }
        public virtual Models.PMS.PerformanceSystem.QuestionTemplate.QuestionTemplatePMSDto? QuestionTemplateNavigation { get; set; }
    }
}
