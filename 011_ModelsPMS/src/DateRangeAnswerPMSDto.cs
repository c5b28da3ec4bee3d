/*
 * Holds a from and to date pair for one question template, referenced both by QuestionTemplateCode
 * and by an optional navigation object.
 */
using System;

namespace Models.PMS
{
    public class DateRangeAnswerPMSDto
    {
        public int DateRangeAnswerCode { get; set; }

        public int QuestionTemplateCode { get; set; }

        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }
        public virtual Models.PMS.PerformanceSystem.QuestionTemplate.QuestionTemplatePMSDto? QuestionTemplateNavigation { get; set; }
    }
}
