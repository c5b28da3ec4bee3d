/*
 * Question type with English and Arabic names and an optional collection navigation to its
 * question templates.
 */
using System.Collections.Generic;

namespace Models.PMS
{
    public class QuestionTypePMSDto
    {        
        public int QuestionTypeCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }
        public virtual ICollection<Models.PMS.PerformanceSystem.QuestionTemplate.QuestionTemplatePMSDto>? QuestionTemplates { get; set; }
    }
}
