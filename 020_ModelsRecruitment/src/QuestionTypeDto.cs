/*
 * Question type record carrying English and Arabic names, audit fields and its list of question
 * templates.
 */
using SharedKernel.Global.Dto;

namespace Models.Recruitment
{
    public class QuestionTypeDto
    {
        public int? QuestionTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public CreateModifyDto Audit { get; set; }
        public virtual List<QuestionTemplateDto> QuestionTemplates { get; set; }
    }
}
